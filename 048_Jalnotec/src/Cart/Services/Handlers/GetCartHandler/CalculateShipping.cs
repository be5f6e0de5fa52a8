/*
 * Prices shipping for the cart in the get-cart handler chain and lowers the checkout flag when
 * that pricing fails. Execute asks the pricing pipeline to calculate shipping only, without line
 * pricing, and copies any failure messages onto the result. Control always continues to the next
 * handler.
 */
namespace Jalnotec.Cart.Services.Handlers.GetCartHandler
{
    using System.Linq;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.EntityUtilities;
    using Jalnotec.Core.Plugins.Pipelines.Pricing;
    using Jalnotec.Core.Plugins.Pipelines.Pricing.Parameters;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Cart.Services.Parameters;
    using Jalnotec.Cart.Services.Results;

    [DependencyName(nameof(CalculateShipping))]
    public sealed class CalculateShipping : HandlerBase<GetCartParameter, GetCartResult>
    {
        private readonly IOrderLineUtilities orderLineUtilities;
        private readonly IPricingPipeline pricingPipeline;

        public CalculateShipping(IOrderLineUtilities orderLineUtilities, IPricingPipeline pricingPipeline)
        {
            this.orderLineUtilities = orderLineUtilities;
            this.pricingPipeline = pricingPipeline;
        }

        public override int Order => 1700;

        public override GetCartResult Execute(IUnitOfWork unitOfWork, GetCartParameter parameter, GetCartResult result)
        {
            // Either guard passes control straight on: when shipping was not requested, or when
            // the cart is empty or has only inactive lines, Any returns false and no pricing call
            // is made.
            if (!parameter.CalculateShipping || !result.Cart.OrderLines.Any(o => this.orderLineUtilities.GetIsActive(o)))
            {
                return NextHandler.Execute(unitOfWork, parameter, result);
            }

            var getCartPricingResult = pricingPipeline.GetCartPricing(new GetCartPricingParameter(result.Cart)
            {
                CalculateShipping = true,
                CalculateOrderLines = false,
            });
            if (getCartPricingResult.ResultCode != ResultCode.Success)
            {
                // A failure with SubCode CouldNotObtainShippingRates keeps CanCheckOut as it was,
                // so true stays true; any other failing code sets it to false, whatever
                // PopulateCanCheckOut decided.
                result.CanCheckOut = getCartPricingResult.SubCode == SubCode.CouldNotObtainShippingRates && result.CanCheckOut;
                this.CopyMessages(getCartPricingResult, result);
            }

            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
