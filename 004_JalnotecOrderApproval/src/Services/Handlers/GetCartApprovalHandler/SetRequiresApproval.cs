/*
 * Decides, as a get-cart handler at order 2700, whether the cart needs approval, which reason to
 * show and whether the user has an approver. Roles that require an approver come from the account
 * pipeline. A user in none of them, or a cart with an empty Id, has all three fields cleared.
 * Requisitioner and Buyer1 users who pass that check require general approval. Buyer2 requires
 * approval only when over budget, and everyone else keeps the values earlier handlers set. A
 * failed pipeline call returns an error result without calling the next handler.
 */
using Jalnotec.Account.Services.Pipelines;
using Jalnotec.Account.Services.Pipelines.Parameters;
using Jalnotec.Account.Services.Pipelines.Results;
using Jalnotec.Budget.Services.Pipelines;
using Jalnotec.Budget.Services.Pipelines.Parameters;
using Jalnotec.Cart.Services.Parameters;
using Jalnotec.Cart.Services.Results;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.EnumTypes;
using Jalnotec.Core.Interfaces.Localization;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
using System;
using System.Linq;

namespace Jalnotec.OrderApproval.Services.Handlers.GetCartApprovalHandler
{
    [DependencyName("SetRequiresApproval")]
    public sealed class SetRequiresApproval : HandlerBase<GetCartParameter, GetCartResult>
    {
        /// <summary>
        /// The services are Lazy, so each is resolved only when its Value is first read; for
        /// example, the budget pipeline is resolved only on the Buyer2 path.
        /// </summary>
        private readonly Lazy<ITranslationLocalizer> translationLocalizer;
        private readonly Lazy<IBudgetPipeline> budgetPipeline;
        private readonly Lazy<ICustomerOrderUtilities> customerOrderUtilities;
        private readonly Lazy<IAccountPipeline> accountPipeline;
        private readonly BudgetsAndOrderApprovalSettings budgetsAndOrderApprovalSettings;

        public SetRequiresApproval(Lazy<ITranslationLocalizer> translationLocalizer, Lazy<IBudgetPipeline> budgetPipeline, Lazy<ICustomerOrderUtilities> customerOrderUtilities, Lazy<IAccountPipeline> accountPipeline, BudgetsAndOrderApprovalSettings budgetsAndOrderApprovalSettings)
        {
            this.translationLocalizer = translationLocalizer;
            this.budgetPipeline = budgetPipeline;
            this.customerOrderUtilities = customerOrderUtilities;
            this.accountPipeline = accountPipeline;
            this.budgetsAndOrderApprovalSettings = budgetsAndOrderApprovalSettings;
        }

        public override int Order => 2700;

        public override GetCartResult Execute(IUnitOfWork unitOfWork, GetCartParameter parameter, GetCartResult result)
        {
            // Roles are fetched on every call, before the cart Id is checked, so a failure here
            // produces an error even for an empty cart.
            var getRolesResult = this.accountPipeline.Value.GetRoles(new GetRolesParameter());
            if (getRolesResult.ResultCode != ResultCode.Success)
            {
                // Returns without calling NextHandler, so the chain ends here with the error.
                return this.CreateErrorServiceResult(result, getRolesResult.SubCode, getRolesResult.Message);
            }

            // Holding any one listed role is enough to continue. Otherwise the approval flag,
            // reason and approver flag are reset to false, empty and false.
            if (!getRolesResult.RolesThatRequireApprover.Any(o => SiteContext.Current.IsUserInRole(o)) || result.Cart.Id == Guid.Empty)
            {
                result.RequiresApproval = false;
                result.ApproverReason = string.Empty;
                result.HasApprover = false;

                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            // When budgets are not limited to online orders, user-level enforcement is switched to None
            // on the loaded customer, which then skips the budget check below.
            if (!this.budgetsAndOrderApprovalSettings.BudgetsFromOnlineOnly)
            {
                // Enforcement levels are stored as strings and compared with the enum name using
                // ==, so the match is exact and case-sensitive.
                if (result.Cart.Customer.BudgetEnforcementLevel == BudgetEnforcementLevel.User.ToString())
                {
                    result.Cart.Customer.BudgetEnforcementLevel = BudgetEnforcementLevel.None.ToString();
                }
            }

            // These two roles always need approval here whatever the budget, and the budget check
            // below is skipped.
            if (SiteContext.Current.IsUserInRole("Requisitioner") || SiteContext.Current.IsUserInRole("Buyer1"))
            {
                result.RequiresApproval = true;
                result.ApproverReason = this.translationLocalizer.Value.TranslateLabel("General Approval");
                // False when there is no profile or the profile names no approver.
                result.HasApprover = SiteContext.Current.UserProfileDto?.ApproverUserProfile != null;

                return NextHandler.Execute(unitOfWork, parameter, result);
            }

            // The budget check applies only to Buyer2 with budget management on and enforcement
            // not None; otherwise the flags are left as earlier handlers set them.
            if (result.Cart.Customer.BudgetEnforcementLevel == BudgetEnforcementLevel.None.ToString() ||
                !this.budgetsAndOrderApprovalSettings.BudgetManagementEnabled || !SiteContext.Current.IsUserInRole("Buyer2"))
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            // The balance is looked up for the cart's bill-to customer, its ship-to and the
            // current user.
            var availableBudgetBalanceResult = this.budgetPipeline.Value.GetAvailableBudgetBalance(new GetAvailableBudgetBalanceParameter(result.Cart.Customer.Id, result.Cart.ShipTo.Id, SiteContext.Current.UserProfileDto.Id));
            if (availableBudgetBalanceResult.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult(result, availableBudgetBalanceResult.SubCode, availableBudgetBalanceResult.Message);
            }

            // Approval is required only when the total is strictly above the balance. For example,
            // a 500 total against a 500 balance passes, but 500.01 triggers "Over Budget". Under
            // budget, the flags stay as they were.
            if (this.customerOrderUtilities.Value.GetOrderTotal(result.Cart) > availableBudgetBalanceResult.AvailableBudgetBalance)
            {
                result.RequiresApproval = true;
                result.ApproverReason = this.translationLocalizer.Value.TranslateLabel("Over Budget");
                result.HasApprover = SiteContext.Current.UserProfileDto?.ApproverUserProfile != null;
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
