/*
 * Pipeline step with Order 600 that publishes the requested product price parameters as the set to
 * price. If that set is empty, it ends the chain with a no-products error.
 */
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pricing;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.RealTimePricing.Services.Handlers.GetRealtimePricingHandler
{
    [DependencyName("GetDisplayablePriceParameters")]
    public sealed class GetDisplayablePriceParameters : HandlerBase<GetRealTimePricingParameter, GetRealTimePricingResult>
    {
        public override int Order => 600;

        public override GetRealTimePricingResult Execute(IUnitOfWork unitOfWork, GetRealTimePricingParameter parameter, GetRealTimePricingResult result)
        {
            // Uses the incoming collection as is, with no filtering. Later steps read
            // DisplayableProductPriceParameters, so this assignment must run before them.
            result.DisplayableProductPriceParameters = parameter.ProductPriceParameters;

            if (!result.DisplayableProductPriceParameters.Any())
            {
                // Returning here skips every later handler, so no pricing call is made.
                return this.CreateErrorServiceResult(result, SubCode.RealTimePriceNoProductsFound, MessageProvider.Current.RealTimePricing_NoProductsFound);
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
