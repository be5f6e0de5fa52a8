/*
 * Handles an approver sending an awaiting-approval order back to the cart, as an update-cart
 * handler at order 1800. Only the AwaitingApproval to Cart move is processed, and only the cart's
 * approver or an Administrator may make it. An Administrator who is not the approver must also
 * pass a ship-to access check when the ship-to differs from the bill-to. After that, the cart may
 * be repriced, and its Id is stored in a per-website cookie that ChangeStatusToSubmitted removes
 * on a later submit.
 */
using Jalnotec.Cart.Services.Parameters;
using Jalnotec.Cart.Services.Results;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Core.Plugins.Pipelines.Pricing;
using Jalnotec.Core.Plugins.Pipelines.Pricing.Parameters;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
using Jalnotec.Customers.Services;
using Jalnotec.Customers.Services.Parameters;
using Jalnotec.Customers.Services.Results;
using Jalnotec.Data.Entities;
using System;

namespace Jalnotec.OrderApproval.Services.Handlers.UpdateCartApprovalHandler
{
    [DependencyName("ChangeStatusToCart")]
    public sealed class ChangeStatusToCart : HandlerBase<UpdateCartParameter, UpdateCartResult>
    {
        private readonly BudgetsAndOrderApprovalSettings budgetsAndOrderApprovalSettings;
        private readonly Lazy<ICustomerService> customerService;
        private readonly Lazy<IPricingPipeline> pricingPipeline;
        private readonly Lazy<ICookieManager> cookieManager;
        private readonly Lazy<ICustomerOrderUtilities> customerOrderUtilities;

        public ChangeStatusToCart(BudgetsAndOrderApprovalSettings budgetsAndOrderApprovalSettings, Lazy<ICustomerService> customerService, Lazy<IPricingPipeline> pricingPipeline, Lazy<ICookieManager> cookieManager, Lazy<ICustomerOrderUtilities> customerOrderUtilities)
        {
            this.budgetsAndOrderApprovalSettings = budgetsAndOrderApprovalSettings;
            this.customerService = customerService;
            this.pricingPipeline = pricingPipeline;
            this.cookieManager = cookieManager;
            this.customerOrderUtilities = customerOrderUtilities;
        }

        public override int Order => 1800;

        public override UpdateCartResult Execute(IUnitOfWork unitOfWork, UpdateCartParameter parameter, UpdateCartResult result)
        {
            // The cart comes from the get-cart result that is already on the update result.
            var cart = result.GetCartResult.Cart;

            // Both comparisons ignore case, and any other pair of current and requested status
            // passes straight on.
            if (!cart.Status.EqualsIgnoreCase("AwaitingApproval") ||
                !parameter.Status.EqualsIgnoreCase("Cart"))
            {
                // This comparison is case-sensitive. Clearing RequiresApproval lets a
                // PendingPaymentValidation cart through the RequiresApproval check in
                // ChangeStatusToSubmitted.
                if (result.GetCartResult.Cart.Status == "PendingPaymentValidation" && parameter.Status == "Submitted")
                {
                    result.GetCartResult.RequiresApproval = false;
                }

                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            var isAdmin = SiteContext.Current.IsUserInRole("Administrator");
            // Compares the cart's approver Id with the signed-in user's Id.
            bool isApprover = cart.ApproverUserProfileId.Equals(SiteContext.Current.UserProfileDto.Id);

            if (!isAdmin && !isApprover)
            {
                // A user who is neither the approver nor an Administrator gets Forbidden, and the
                // chain stops.
                return this.CreateErrorServiceResult(result, SubCode.Forbidden, MessageProvider.Current.OrderApproval_UnableToApprove);
            }

            // The ship-to check applies only to an Administrator acting as a non-approver when the
            // ship-to differs from the bill-to customer; the approver is never checked.
            if (isAdmin && !isApprover && !cart.Customer.Id.Equals(cart.ShipTo.Id))
            {
                result = ValidateUserHasAccessToShipTo(cart, result);

                if (result.ResultCode != ResultCode.Success)
                {
                    return result;
                }
            }

            // Repricing runs before the cookie is set and before later handlers, so those handlers
            // see the repriced cart.
            UpdatePricingOnApproval(cart);

            // The cookie name is the website Id followed by _CustomerOrderForApproval, and its
            // value is the cart Id, so each website keeps its own entry.
            this.cookieManager.Value.Add($"{SiteContext.Current.WebsiteDto.Id}_CustomerOrderForApproval", cart.Id.ToString());

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }

        /// <summary>
        /// Returns the result unchanged when access holds and an error result otherwise; the caller
        /// checks ResultCode.
        /// </summary>
        private UpdateCartResult ValidateUserHasAccessToShipTo(CustomerOrder cart, UpdateCartResult result)
        {
            // One item per page is enough because only TotalCount is read, to learn whether the
            // bill-to has any assigned ship-tos other than itself.
            var shipToResult = customerService.Value.GetShipToCollection(new GetShipToCollectionParameter
            {
                BillToId = cart.Customer.Id,
                AssignedOnly = true,
                ExcludeBillTo = true,
                ExcludeShowAll = true,
                Page = 1,
                PageSize = 1
            });

            if (shipToResult.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult(result, shipToResult.SubCode, shipToResult.Message);
            }

            // With no assigned ship-tos, the Administrator is let through without a ship-to
            // lookup.
            if (shipToResult.TotalCount == 0)
            {
                return result;
            }

            GetShipToResult getShipToResult = customerService.Value.GetShipTo(new GetShipToParameter
            {
                BillToId = cart.Customer.Id,
                ShipToId = cart.ShipTo.Id
            });

            // Any failed lookup, whatever its sub code, is reported as Forbidden with the
            // unable-to-approve message.
            if (getShipToResult.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult(result, SubCode.Forbidden, MessageProvider.Current.OrderApproval_UnableToApprove);
            }

            return result;
        }

        private void UpdatePricingOnApproval(CustomerOrder cart)
        {
            // Skipped when the setting is off or the order is a quote, so quote prices are never
            // recalculated here.
            if (!this.budgetsAndOrderApprovalSettings.UpdatePricingOnApproval || cart.Type == "Quote")
            {
                return;
            }

            // Moves the cart to the session currency when it has no currency or a different one,
            // before pricing runs.
            if (cart.Currency == null || cart.Currency.Id != SiteContext.Current.CurrencyDto.Id)
            {
                this.customerOrderUtilities.Value.SetCurrency(cart, SiteContext.Current.CurrencyDto.Id);
            }
            // Forces promotions to be recomputed along with the new prices; the order total is
            // recalculated with them.
            cart.RecalculatePromotions = true;
            // The returned pricing result is not read here.
            this.pricingPipeline.Value.GetCartPricing(new GetCartPricingParameter(cart)
            {
                CalculateOrderTotal = true
            });

        }
    }
}
