/*
 * Copies the request's product price parameters into the result as the displayable set, without
 * filtering. If that set is empty, the handler chain stops with a no-products error; otherwise the
 * next handler runs.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pricing;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using System.Linq;

namespace Jalnotec.RealTimePricing.Services.Handlers.GetRealtimePricingHandler
{
    [DependencyName("GetDisplayablePriceParameters")]
    public sealed class GetDisplayablePriceParameters : HandlerBase<GetRealTimePricingParameter, GetRealTimePricingResult>
    {
        /// <summary>
        /// Order 600 falls between ValidateContext (500) and GetPricingResults (700), and
        /// GetPricingResults prices this displayable set.
        /// </summary>
        public override int Order
        {
            get
            {
                return 600;
            }
        }

        public override GetRealTimePricingResult Execute(
          IUnitOfWork unitOfWork,
          GetRealTimePricingParameter parameter,
          GetRealTimePricingResult result)
        {
            result.DisplayableProductPriceParameters = parameter.ProductPriceParameters;
            return !result.DisplayableProductPriceParameters.Any() ? this.CreateErrorServiceResult<GetRealTimePricingResult>(result, SubCode.RealTimePricingNoProductsFound, MessageProvider.Current.RealTimePricing_NoProductsFound) : this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
