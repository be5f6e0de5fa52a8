/*
 * Handles the JobAccepted status on a cart update. When the requested status matches, it writes
 * the status onto the cart, reprices the order lines and clears the cart's promotions, then
 * continues the chain. With order 1000 it runs after the request-quote (900) and propose-quote
 * (950) handlers of the same update. Any other status passes through untouched.
 */
namespace Jalnotec.Rfq.Services.Handlers
{
    using Jalnotec.Cart.Services.Handlers;
    using Jalnotec.Cart.Services.Parameters;
    using Jalnotec.Cart.Services.Results;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.EntityUtilities;
    using Jalnotec.Core.Plugins.Pipelines.Pricing;
    using Jalnotec.Core.Plugins.Pipelines.Pricing.Parameters;
    using Jalnotec.Core.Plugins.PromotionEngine;
    using Jalnotec.Core.Providers;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Core.SystemSetting.Groups.OrderManagement;

    [DependencyName("UpdateCartJobAcceptedHandler")]
    public class UpdateCartJobAcceptedHandler : HandlerBase<UpdateCartParameter, UpdateCartResult>
    {
        protected readonly IHandlerFactory HandlerFactory;

        protected readonly IOrderLineUtilities OrderLineUtilities;
        
        protected readonly IPromotionEngine PromotionEngine;

        protected readonly IPricingPipeline PricingPipeline;

        protected readonly CartSettings CartSettings;

        public UpdateCartJobAcceptedHandler(
            IHandlerFactory handlerFactory,
            IPromotionEngine promotionEngine,
            IOrderLineUtilities orderLineUtilities,
            IPricingPipeline pricingPipeline,
            CartSettings cartSettings)
        {
            this.HandlerFactory = handlerFactory;
            this.PromotionEngine = promotionEngine;
            this.OrderLineUtilities = orderLineUtilities;
            this.PricingPipeline = pricingPipeline;
            this.CartSettings = cartSettings;
        }

        public override int Order => 1000;

        public override UpdateCartResult Execute(IUnitOfWork unitOfWork, UpdateCartParameter parameter, UpdateCartResult result)
        {
            // The cart is read from result.GetCartResult, so an earlier handler must already have
            // loaded it into the result.
            var cart = result.GetCartResult.Cart;

            // The comparison ignores case, and the parameter's status string is stored exactly as
            // given.
            if (parameter.Status.EqualsIgnoreCase(Core.Constants.Order.Statuses.JobAccepted))
            {
                cart.Status = parameter.Status;
                // Only line prices are recalculated; CalculateOrderTotal is false, so order totals
                // are not recomputed by this handler.
                var pricingParameter = new GetCartPricingParameter(cart) { CalculateOrderLines = true, CalculateOrderTotal = false };
                this.PricingPipeline.GetCartPricing(pricingParameter);

                this.PromotionEngine.ClearPromotions(cart);
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
