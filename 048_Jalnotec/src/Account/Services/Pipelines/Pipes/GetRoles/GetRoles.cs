/*
 * Pipe that fills every role list of GetRolesResult. StandardRoles depends on two settings
 * objects, while the VMI, approval and user-administration lists are fixed. Each list is assigned
 * a new List, so anything an earlier pipe left in those properties is replaced. The unit of work
 * and the parameter are not read.
 */
using System.Collections.Generic;
using Jalnotec.Account.Services.Pipelines.Parameters;
using Jalnotec.Account.Services.Pipelines.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.SystemSetting.Groups.OrderManagement;

namespace Jalnotec.Account.Services.Pipelines.Pipes.GetRoles
{
    /// <summary>
    /// The roles of user administration and order approval, as 022's AccountHelper lists them: Administrator
    /// is always a standard role, Buyer1-3 with budget management and Requisitioner with requisitions.
    /// </summary>
    public sealed class GetRoles : IPipe<GetRolesParameter, GetRolesResult>
    {
        private readonly BudgetsAndOrderApprovalSettings budgetsAndOrderApprovalSettings;
        private readonly RequisitionsSettings requisitionsSettings;

        public GetRoles(BudgetsAndOrderApprovalSettings budgetsAndOrderApprovalSettings, RequisitionsSettings requisitionsSettings)
        {
            this.budgetsAndOrderApprovalSettings = budgetsAndOrderApprovalSettings;
            this.requisitionsSettings = requisitionsSettings;
        }

        public int Order => 100;

        public GetRolesResult Execute(IUnitOfWork unitOfWork, GetRolesParameter parameter, GetRolesResult result)
        {
            // Administrator always comes first. With both settings on, the list is Administrator,
            // Buyer1, Buyer2, Buyer3, Requisitioner; with both off, it is only Administrator.
            result.StandardRoles = new List<string> { "Administrator" };
            if (this.budgetsAndOrderApprovalSettings.BudgetManagementEnabled)
            {
                result.StandardRoles.Add("Buyer1");
                result.StandardRoles.Add("Buyer2");
                result.StandardRoles.Add("Buyer3");
            }

            if (this.requisitionsSettings.Enabled)
            {
                result.StandardRoles.Add("Requisitioner");
            }

            result.VmiRoles = new List<string> { "VMI_Admin", "VMI_User" };
            // These lists are set whatever the settings, so they can name Buyer or Requisitioner
            // roles that StandardRoles left out. Buyer3 can approve and can view approvals, while
            // Buyer1 and Buyer2 need an approver yet can still view approvals.
            result.RolesThatCanBeApprovers = new List<string> { "Administrator", "Buyer3" };
            result.RolesThatRequireApprover = new List<string> { "Requisitioner", "Buyer1", "Buyer2" };
            result.RolesThatCanViewApprovals = new List<string> { "Administrator", "Buyer1", "Buyer2", "Buyer3" };
            result.RolesThatCanViewUsers = new List<string> { "Administrator" };
            result.RolesThatCanAddUsers = new List<string> { "Administrator" };
            result.RolesThatCanUpdateUsers = new List<string> { "Administrator" };
            return result;
        }
    }
}
