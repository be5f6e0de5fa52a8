/*
 * Pipeline step in the cart-update handler chain that submits a cart for approval. It acts only
 * when the requested status is AwaitingApproval and the loaded cart is still Cart or
 * QuoteProposed. In that case it stamps an order number (non-quotes only), the initiating user,
 * the approver and the approver's message, sets the status and clears the provider's cart order.
 * Every path, the skipped ones included, passes the same unit of work, parameter and result to the
 * next handler. It relies on an earlier handler having filled result.GetCartResult.Cart.
 */
namespace Jalnotec.OrderApproval.Services.Handlers.UpdateCartApprovalHandler
{
    using System;
    using Jalnotec.Cart.Services.Parameters;
    using Jalnotec.Cart.Services.Results;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.Cart;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Repositories.Interfaces;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Extensions;
    using Jalnotec.Core.SystemSetting.Groups.OrderManagement;

    [DependencyName(nameof(ChangeStatusToAwaitingApproval))]
    public sealed class ChangeStatusToAwaitingApproval : HandlerBase<UpdateCartParameter, UpdateCartResult>
    {
        private readonly Lazy<ICartOrderProviderFactory> cartOrderProviderFactory;
        private readonly OrderManagementGeneralSettings orderGeneralSettings;

        public ChangeStatusToAwaitingApproval(Lazy<ICartOrderProviderFactory> cartOrderProviderFactory, OrderManagementGeneralSettings orderGeneralSettings)
        {
            this.cartOrderProviderFactory = cartOrderProviderFactory;
            this.orderGeneralSettings = orderGeneralSettings;
        }

        /// <summary>
        /// Fixed position value 1600 that this handler reports to the handler chain.
        /// </summary>
        public override int Order
        {
            get { return 1600; }
        }

        public override UpdateCartResult Execute(IUnitOfWork unitOfWork, UpdateCartParameter parameter, UpdateCartResult result)
        {
            // Other status changes pass straight through untouched.
            if (!parameter.Status.EqualsIgnoreCase("AwaitingApproval"))
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            var cart = result.GetCartResult.Cart;
            // Only an ordinary cart or a proposed quote can be submitted; a cart already awaiting
            // approval or in any other status is forwarded unchanged.
            if (!cart.Status.EqualsIgnoreCase("Cart") && !cart.Status.EqualsIgnoreCase("QuoteProposed"))
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            // A quote keeps the order number it already has, while any other cart type draws a
            // fresh number built from the configured prefix and format.
            cart.OrderNumber = cart.Type != "Quote" ? unitOfWork.GetTypedRepository<ICustomerOrderRepository>().GetNextOrderNumber(this.orderGeneralSettings.OrderNumberPrefix, this.orderGeneralSettings.OrderNumberFormat) : cart.OrderNumber;

            // Loads the current user's profile entity by id and attaches it, instead of using the
            // profile DTO.
            cart.InitiatedByUserProfile = unitOfWork.GetRepository<UserProfile>().Get(SiteContext.Current.UserProfileDto.Id);
            cart.ApproverUserProfileId = SiteContext.Current.UserProfileDto.ApproverUserProfileId;
            cart.ApproverMessage = result.GetCartResult.ApproverReason;
            cart.Status = "AwaitingApproval";

            // Clears the cart order held by the provider, so this submitted cart is no longer the
            // one the provider hands back.
            this.cartOrderProviderFactory.Value.GetCartOrderProvider().SetCartOrder(null);

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
