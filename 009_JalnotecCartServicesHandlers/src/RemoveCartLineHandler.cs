/*
 * Removes one line from a cart. It resolves the cart through GetCart with ForModification set,
 * loads the line with its product, and confirms that the line belongs to that cart. The line is
 * then removed through the order utilities, and an order awaiting approval that now has no lines
 * is voided. The cart is repriced and placed back on the result, along with the removed product's
 * id and its remaining quantity, before the next handler runs.
 */
namespace Jalnotec.Cart.Services.Handlers
{
    using Services.Handlers.Helpers;
    using Jalnotec.Cart.Services.Parameters;
    using Jalnotec.Cart.Services.Results;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.EntityUtilities;
    using Jalnotec.Core.Plugins.Inventory;
    using Jalnotec.Core.Plugins.Pipelines.Pricing;
    using Jalnotec.Core.Plugins.Pipelines.Pricing.Parameters;
    using Jalnotec.Core.Providers;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Core.SystemSetting.Groups.Catalog;
    using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Extensions;
    using System;
    using System.Linq;

    [DependencyName("RemoveCartLineHandler")]
    public class RemoveCartLineHandler : HandlerBase<RemoveCartLineParameter, RemoveCartLineResult>
    {
        protected readonly Lazy<ICartHelper> CartHelper;
        protected readonly ICustomerOrderUtilities CustomerOrderUtilities;
        protected readonly IHandlerFactory HandlerFactory;
        protected readonly Lazy<IInventoryProvider> InventoryProvider;
        protected readonly InventorySettings InventorySettings;
        protected readonly IProductUtilities ProductUtilities;
        protected readonly IPricingPipeline PricingPipeline;
        protected readonly CartSettings CartSettings;

        public RemoveCartLineHandler(IHandlerFactory handlerFactory, Lazy<ICartHelper> cartHelper, Lazy<IInventoryProvider> inventoryProvider, ICustomerOrderUtilities customerOrderUtilities, InventorySettings inventorySettings, IProductUtilities productUtilities, IPricingPipeline pricingPipeline, CartSettings cartSettings)
        {
            this.HandlerFactory = handlerFactory;
            this.CartHelper = cartHelper;
            this.InventoryProvider = inventoryProvider;
            this.CustomerOrderUtilities = customerOrderUtilities;
            this.InventorySettings = inventorySettings;
            this.ProductUtilities = productUtilities;
            this.PricingPipeline = pricingPipeline;
            this.CartSettings = cartSettings;
        }

        public override int Order => 500;

        public override RemoveCartLineResult Execute(IUnitOfWork unitOfWork, RemoveCartLineParameter parameter, RemoveCartLineResult result)
        {
            var getCartResult = this.HandlerFactory.GetHandler<IHandler<GetCartParameter, GetCartResult>>().Execute(unitOfWork, new GetCartParameter
            {
                CartId = parameter.CartId,
                ForModification = true
            }, new GetCartResult());

            // The GetCart outcome is stored before its status is checked, so it is present even on
            // failure.
            result.GetCartResult = getCartResult;
            if (getCartResult.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult(result, getCartResult.SubCode, getCartResult.Message);
            }

            var cart = getCartResult.Cart;
            // The product is expanded into the query because its inventory flags are read after
            // the line has been removed.
            var orderLine = unitOfWork.GetRepository<OrderLine>()
                .GetTable()
                .Expand(x => x.Product)
                .SingleOrDefault(x => x.Id == parameter.CartLineId);

            if (orderLine == null)
            {
                return this.CreateErrorServiceResult(result, SubCode.EntityNotFound, MessageProvider.Current.Cart_OrderLineNotFound);
            }

            // A line that belongs to another order gets the same not-found error as a missing
            // line, so the caller cannot tell the two cases apart.
            if (orderLine.CustomerOrderId != cart.Id)
            {
                return this.CreateErrorServiceResult(result, SubCode.EntityNotFound, MessageProvider.Current.Cart_OrderLineNotFound);
            }

            // The product is captured before RemoveOrderLine runs.
            var product = orderLine.Product;

            this.CustomerOrderUtilities.RemoveOrderLine(cart, orderLine);
            // Removing the last line from an order awaiting approval voids it.
            if (cart.OrderLines.Count <= 0 && cart.Status == "AwaitingApproval")
            {
                cart.Status = "Void";
            }

            // The pricing run's cart replaces the cart on the result, so callers see the totals
            // after the removal.
            result.GetCartResult.Cart = this.PricingPipeline.GetCartPricing(new GetCartPricingParameter(cart)).Cart;
            result.ProductId = orderLine.ProductId;

            // Quantity on hand is reported only for tracked products that cannot be back-ordered,
            // either because back orders are off or because the product is discontinued; otherwise
            // the value is -1. For example, with back orders allowed, a tracked product that is
            // not discontinued gives -1.
            result.QtyLeft = ((!this.InventorySettings.AllowBackOrder || product.IsDiscontinued) && product.TrackInventory) ? this.InventoryProvider.Value.GetQtyOnHand(orderLine.Product, null) : -1;

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
