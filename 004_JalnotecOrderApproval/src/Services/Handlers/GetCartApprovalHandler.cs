/*
 * Sets the approval flags on a cart that has just been loaded: whether the current user is the one
 * who must act on an order awaiting approval, whether the cart itself needs approval before it can
 * be submitted, and why. Execute clears all three flags for anonymous users and unsaved carts.
 * Otherwise it derives IsAwaitingApproval, then calls OrderRequiresApproval, which uses roles and,
 * for budget-limited buyers, the available budget. A failed budget lookup leaves a non-success
 * code on the result, and the chain stops there. UpdateCartApprovalHandler later reads
 * RequiresApproval and ApproverReason from this result.
 */
namespace Jalnotec.OrderApproval.Services.Handlers
{
    using System;
    using System.Linq;
    using Jalnotec.Account.Services.Handlers.Helpers;
    using Jalnotec.Budget.Services;
    using Jalnotec.Budget.Services.Parameters;
    using Jalnotec.Cart.Services.Parameters;
    using Jalnotec.Cart.Services.Results;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.EnumTypes;
    using Jalnotec.Core.Interfaces.Localization;
    using Jalnotec.Core.Plugins.Cart;
    using Jalnotec.Core.Plugins.EntityUtilities;
    using Jalnotec.Core.Plugins.PromotionEngine;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Repositories.Interfaces;

    [DependencyName("GetCartApprovalHandler")]
    public class GetCartApprovalHandler : HandlerBase<GetCartParameter, GetCartResult>
    {
        protected readonly Lazy<ITranslationLocalizer> TranslationLocalizer;
        protected readonly IBudgetService BudgetService;
        protected readonly IUserProfileUtilities UserProfileUtilities;
        protected readonly ICustomerOrderUtilities CustomerOrderUtilities;
        protected readonly IAccountHelper AccountHelper;
        protected readonly BudgetsAndOrderApprovalSettings BudgetsAndOrderApprovalSettings;

        public GetCartApprovalHandler(Lazy<ITranslationLocalizer> translationLocalizer, IBudgetService budgetService, IUserProfileUtilities userProfileUtilities, ICustomerOrderUtilities customerOrderUtilities, BudgetsAndOrderApprovalSettings budgetsAndOrderApprovalSettings)
        {
            this.TranslationLocalizer = translationLocalizer;
            this.BudgetService = budgetService;
            this.UserProfileUtilities = userProfileUtilities;
            this.CustomerOrderUtilities = customerOrderUtilities;
            this.BudgetsAndOrderApprovalSettings = budgetsAndOrderApprovalSettings;
            // Resolved from the global dependency locator at construction rather than passed in,
            // so it must be registered before this handler is built.
            this.AccountHelper = Jalnotec.Common.Dependencies.DependencyLocator.Current.GetInstance<IAccountHelper>();
        }

        public override int Order
        {
            get
            {
                return 1000;
            }
        }

        public override GetCartResult Execute(IUnitOfWork unitOfWork, GetCartParameter parameter, GetCartResult result)
        {
            var customerOrder = result.Cart;
            var userProfile = SiteContext.Current.UserProfile;
            // An empty Id means the cart has not been saved yet, so there is nothing to approve.
            if (userProfile == null || customerOrder.Id == Guid.Empty)
            {
                result.IsAwaitingApproval = false;
                result.RequiresApproval = false;
                result.ApproverReason = string.Empty;
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            // The approver is loaded only when the order names one; a stale id that finds no
            // profile also yields null.
            UserProfile userProfileApprover = customerOrder.ApproverUserProfileId.HasValue ? unitOfWork.GetTypedRepository<IUserProfileRepository>().Get(customerOrder.ApproverUserProfileId.Value) : null;
            // ApproverUserProfileId.Value is safe here because a non-null approver implies the id
            // had a value. Example: approver id X, current user X, status "AwaitingApproval" gives
            // true; the same order in status "Cart" gives false.
            result.IsAwaitingApproval = userProfileApprover != null && (customerOrder.ApproverUserProfileId.Value == userProfile.Id || SiteContext.Current.IsUserInRole("Administrator")) && customerOrder.Status == "AwaitingApproval";

            this.OrderRequiresApproval(unitOfWork, userProfile, result);
            // The only non-success code set in this handler comes from the budget lookup; it is
            // returned without calling later handlers.
            return result.ResultCode != ResultCode.Success ? result : this.NextHandler.Execute(unitOfWork, parameter, result);
        }

        protected virtual void OrderRequiresApproval(IUnitOfWork unitOfWork, UserProfile userProfile, GetCartResult result)
        {
            // Users in none of these roles are left with whatever RequiresApproval and
            // ApproverReason the result already held.
            if (this.AccountHelper.RolesThatRequireApprover.Any(o => SiteContext.Current.IsUserInRole(o)))
            {
                var customerOrder = result.Cart;
                if (!this.BudgetsAndOrderApprovalSettings.BudgetsFromOnlineOnly)
                {
                    // A User enforcement level is downgraded to None on the loaded customer
                    // entity, so the over-budget branch below is skipped for it.
                    if (customerOrder.Customer.BudgetEnforcementLevel == BudgetEnforcementLevel.User.ToString())
                    {
                        customerOrder.Customer.BudgetEnforcementLevel = BudgetEnforcementLevel.None.ToString();
                    }
                }

                // Requisitioner and Buyer1 always need approval, whatever the order total or
                // budget.
                if (this.UserProfileUtilities.HasRole("Requisitioner", userProfile.UserName) || this.UserProfileUtilities.HasRole("Buyer1", userProfile.UserName))
                {
                    result.RequiresApproval = true;
                    result.ApproverReason = this.TranslationLocalizer.Value.TranslateLabel("General Approval");
                    result.HasApprover = userProfile?.ApproverUserProfile != null;
                }
                else if (customerOrder.Customer.BudgetEnforcementLevel != BudgetEnforcementLevel.None.ToString())
                {
                    if (this.UserProfileUtilities.HasRole("Buyer2", userProfile.UserName))
                    {
                        // MaxValue stands for no limit: with budget management off, no subtotal
                        // can exceed it, so no approval is required.
                        var availableBudgetBalance = decimal.MaxValue;
                        if (this.BudgetsAndOrderApprovalSettings.BudgetManagementEnabled && this.UserProfileUtilities.HasRole("Buyer2", userProfile.UserName))
                        {
                            var getAvailableBudgetBalanceParameter = new GetAvailableBudgetBalanceParameter(customerOrder.Customer.Id, customerOrder.ShipTo.Id, userProfile.Id);
                            var budgetBalanceResult = this.BudgetService.GetAvailableBudgetBalance(getAvailableBudgetBalanceParameter);
                            // The error is copied onto the cart result but the method goes on, so
                            // the comparison below still runs with whatever balance the lookup
                            // returned.
                            if (budgetBalanceResult.ResultCode != ResultCode.Success)
                            {
                                result.ResultCode = budgetBalanceResult.ResultCode;
                                result.SubCode = budgetBalanceResult.SubCode;
                                result.Messages = budgetBalanceResult.Messages;
                            }

                            availableBudgetBalance = budgetBalanceResult.AvailableBudgetBalance;
                        }

                        // The subtotal is taken after order-level discounts. Example: subtotal
                        // 1200 less a 100 discount gives 1100; against a balance of 1000 the order
                        // needs approval as "Over Budget".
                        if (this.CustomerOrderUtilities.GetOrderSubtotalWithOrderDiscounts(customerOrder) > availableBudgetBalance)
                        {
                            result.RequiresApproval = true;
                            result.ApproverReason = this.TranslationLocalizer.Value.TranslateLabel("Over Budget");
                            result.HasApprover = userProfile?.ApproverUserProfile != null;
                        }
                    }
                }
            }
        }
    }
}
