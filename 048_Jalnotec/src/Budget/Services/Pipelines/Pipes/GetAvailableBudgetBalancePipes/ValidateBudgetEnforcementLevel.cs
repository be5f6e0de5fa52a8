/*
 * Loads the bill-to Customer named by parameter.BillToId into result.BillTo and turns user-level
 * budget enforcement off unless the BudgetsFromOnlineOnly setting is on. The settings object
 * arrives through the constructor. The loaded entity is what GetFilterForBudgetEnforcementLevel
 * later reads to decide which further entity to load.
 */
using Jalnotec.Budget.Services.Pipelines.Parameters;
using Jalnotec.Budget.Services.Pipelines.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Services;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Providers;
using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
using Jalnotec.Data.Entities;
using Jalnotec.Core.Interfaces.EnumTypes;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Repositories.Interfaces;

namespace Jalnotec.Budget.Services.Pipelines.Pipes.GetAvailableBudgetBalancePipes
{
    [DependencyName("ValidateBudgetEnforcementLevel")]
    public sealed class ValidateBudgetEnforcementLevel : IPipe<GetAvailableBudgetBalanceParameter, GetAvailableBudgetBalanceResult>
    {
        private readonly BudgetsAndOrderApprovalSettings budgetsAndOrderApprovalSettings;

        public ValidateBudgetEnforcementLevel(BudgetsAndOrderApprovalSettings budgetsAndOrderApprovalSettings)
        {
            this.budgetsAndOrderApprovalSettings = budgetsAndOrderApprovalSettings;
        }

        public int Order
        {
            get
            {
                return 100;
            }
        }

        public GetAvailableBudgetBalanceResult Execute(IUnitOfWork unitOfWork, GetAvailableBudgetBalanceParameter parameter, GetAvailableBudgetBalanceResult result)
        {
            result.BillTo = unitOfWork.GetRepository<Customer>().Get(parameter.BillToId);
            if (result.BillTo == null)
            {
                // A missing bill-to returns a NotFound error result before the enforcement level
                // is read from it.
                return PipelineHelper.CreateErrorPipelineResult<GetAvailableBudgetBalanceResult>(result, SubCode.NotFound, string.Format(MessageProvider.Current.Not_Found, "BillTo"));
            }

            if (!budgetsAndOrderApprovalSettings.BudgetsFromOnlineOnly)
            {
                // User-level budgets stay in force only when budgets come from online orders only.
                // Otherwise User becomes None on the loaded entity itself, so the later filter
                // pipe loads no user profile; every other level is left as it is.
                if (result.BillTo.BudgetEnforcementLevel == nameof(BudgetEnforcementLevel.User))
                {
                    result.BillTo.BudgetEnforcementLevel = nameof(BudgetEnforcementLevel.None);
                }
            }

            return result;
        }
    }
}
