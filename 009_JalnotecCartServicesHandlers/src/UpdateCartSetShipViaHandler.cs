/*
 * Reprices the cart when RecalculateCart is set, then applies a newly chosen ship via. The full
 * pricing run replaces the local cart with the one it returns. A ship-via change then runs two
 * narrower pricing passes: one computes shipping for the chosen ship via and one computes taxes,
 * and both skip order lines and the order total. A DataException from the shipping pass becomes an
 * invalid-shipping error result and stops the chain.
 */
namespace Jalnotec.Cart.Services.Handlers
{
    using System;
    using System.Data;
    using Jalnotec.Cart.Services.Handlers.Helpers;
    using Jalnotec.Cart.Services.Parameters;
    using Jalnotec.Cart.Services.Results;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.EntityUtilities;
    using Jalnotec.Core.Plugins.Pipelines.Pricing;
    using Jalnotec.Core.Plugins.Pipelines.Pricing.Parameters;
    using Jalnotec.Core.Providers;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
    using Jalnotec.Data.Entities;

    [DependencyName("UpdateCartSetShipViaHandler")]
    public class UpdateCartSetShipViaHandler : HandlerBase<UpdateCartParameter, UpdateCartResult>
    {
        protected readonly Lazy<ICartHelper> CartHelper;
        protected readonly Lazy<IOrderLineUtilities> OrderLineUtilities;
        protected readonly IPricingPipeline PricingPipeline;
        protected readonly CartSettings CartSettings;

        public UpdateCartSetShipViaHandler(Lazy<ICartHelper> cartHelper, Lazy<IOrderLineUtilities> orderLineUtilities, IPricingPipeline pricingPipeline, CartSettings cartSettings)
        {
            this.CartHelper = cartHelper;
            this.OrderLineUtilities = orderLineUtilities;
            this.PricingPipeline = pricingPipeline;
            this.CartSettings = cartSettings;
        }

        public override int Order => 700;

        public override UpdateCartResult Execute(IUnitOfWork unitOfWork, UpdateCartParameter parameter, UpdateCartResult result)
        {
            var cart = result.GetCartResult.Cart;
            
            if (result.RecalculateCart)
            {
                // The returned cart is used from here on, so the ship-via comparison below sees
                // the repriced cart.
                cart = this.PricingPipeline.GetCartPricing(new GetCartPricingParameter(cart)).Cart;
            }

            // The passes run only for a non-empty id that differs from the cart's current ship
            // via, or when the cart has none. Null, Guid.Empty or the same id again skip them.
            if (parameter.ShipViaId.HasValue && parameter.ShipViaId.Value != Guid.Empty && (cart.ShipVia == null || cart.ShipVia.Id != parameter.ShipViaId.Value))
            {
                try
                {
                    var getCartPricingParameter = this.GetCartPricingParameterForShipping(cart, parameter.ShipViaId);
                    this.PricingPipeline.GetCartPricing(getCartPricingParameter);
                }
                catch (DataException)
                {
                    // Only a DataException is turned into this result; any other exception
                    // propagates.
                    return this.CreateErrorServiceResult(result, SubCode.SelectedShippingOptionIsInvalid, MessageProvider.Current.Checkout_Invalid_Shipping_Selection);
                }

                // These flags are set only after the shipping pass succeeds, because a
                // DataException returns before they are touched.
                cart.RecalculatePromotions = true;
                cart.RecalculateTax = true;

                var getCartPricingParameter2 = this.GetCartPricingParameterForPromotion(cart);
                this.PricingPipeline.GetCartPricing(getCartPricingParameter2);
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }

        /// <summary>
        /// This method is virtual, so a subclass can change what the shipping pass calculates. The
        /// ship-via id travels in the pricing parameter rather than being set on the cart here.
        /// </summary>
        protected virtual GetCartPricingParameter GetCartPricingParameterForShipping(CustomerOrder cart, Guid? shipViaId)
        {
            return new GetCartPricingParameter(cart)
                {
                    CalculateShipping = true,
                    CalculateOrderLines = false,
                    CalculateOrderTotal = false,
                    ShipViaId = shipViaId
                };
        }

        /// <summary>
        /// Builds the second pass's parameter with taxes on, order lines and order total off, and
        /// no ship-via id.
        /// </summary>
        protected virtual GetCartPricingParameter GetCartPricingParameterForPromotion(CustomerOrder cart)
        {
            return new GetCartPricingParameter(cart)
                {
                    CalculateTaxes = true,
                    CalculateOrderLines = false,
                    CalculateOrderTotal = false
                };
        }
    }
}
