/*
 * Handles the cart update that moves a cart to "JobAccepted". It sets the new status, reprices the
 * cart without computing an order total, and then clears promotions; any other requested status
 * passes through untouched. It reads the cart from GetCartResult, which must already be loaded on
 * the result. At Order 2200 it comes after the request-quote and propose-quote handlers.
 */
using Jalnotec.Cart.Services.Parameters;
using Jalnotec.Cart.Services.Results;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines.Pricing;
using Jalnotec.Core.Plugins.Pipelines.Pricing.Parameters;
using Jalnotec.Core.Plugins.Pipelines.Pricing.Results;
using Jalnotec.Core.Plugins.PromotionEngine;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Repositories.Interfaces;

namespace Jalnotec.Rfq.Services.Handlers.UpdateCartJobAcceptedHandler
{
    [DependencyName("UpdateCartJobAccepted")]
    public sealed class UpdateCartJobAccepted : HandlerBase<UpdateCartParameter, UpdateCartResult>
    {
        public override int Order => 2200;

        private readonly IPromotionEngine promotionEngine;
        private readonly IPricingPipeline pricingPipeline;

        public UpdateCartJobAccepted(IPromotionEngine promotionEngine,
            IPricingPipeline pricingPipeline)
        {
            this.promotionEngine = promotionEngine;
            this.pricingPipeline = pricingPipeline;
        }

        public override UpdateCartResult Execute(IUnitOfWork unitOfWork, UpdateCartParameter parameter, UpdateCartResult result)
        {
            // The status match ignores case, so "jobaccepted" also triggers repricing.
            if (!parameter.Status.EqualsIgnoreCase("JobAccepted"))
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            var cart = result.GetCartResult.Cart;
            cart.Status = parameter.Status;

            // Pricing runs before promotions are cleared. A pricing failure ends the chain with
            // the pricing sub code and message, and promotions are left in place.
            GetCartPricingResult cartPricingResult =
                pricingPipeline.GetCartPricing(new GetCartPricingParameter(cart) { CalculateOrderTotal = false });
            if (cartPricingResult.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult(result, cartPricingResult.SubCode, cartPricingResult.Message);
            }

            this.promotionEngine.ClearPromotions(cart);

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
