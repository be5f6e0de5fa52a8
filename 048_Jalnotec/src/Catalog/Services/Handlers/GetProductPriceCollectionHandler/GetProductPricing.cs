/*
 * Runs the pricing pipeline once over all the pricing service parameters the previous step
 * collected. The whole pricing result is stored so the DTO-building step can look up prices by
 * product id. A pipeline failure stops the chain with the pipeline's sub-code and message, so
 * later steps never read a missing pricing result.
 */
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines.Pricing;
using Jalnotec.Core.Plugins.Pipelines.Pricing.Parameters;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;

namespace Jalnotec.Catalog.Services.Handlers.GetProductPriceCollectionHandler
{
    [DependencyName("GetProductPricing")]
    public sealed class GetProductPricing : HandlerBase<GetProductPriceCollectionParameter, GetProductPriceCollectionResult>
    {
        private readonly IPricingPipeline _pricingPipeline;

        public GetProductPricing(IPricingPipeline pricingPipeline)
        {
            _pricingPipeline = pricingPipeline;
        }

        /// <summary>
        /// An order of 700 sits between CreatePricingServiceParameters (600), which fills the
        /// input, and CreateProductPriceDtos (800), which reads the output.
        /// </summary>
        public override int Order => 700;

        public override GetProductPriceCollectionResult Execute(IUnitOfWork unitOfWork, GetProductPriceCollectionParameter parameter, GetProductPriceCollectionResult result)
        {
            var getProductPricingResult = _pricingPipeline.GetProductPricing(new GetProductPricingParameter(false)
            {
                PricingServiceParameters = result.PricingServiceParameters
            });

            if (getProductPricingResult.ResultCode != ResultCode.Success)
            {
                return CreateErrorServiceResult(result, getProductPricingResult.SubCode, getProductPricingResult.Message);
            }

            // The full result is kept rather than only its DTOs, because the next step indexes
            // into ProductPriceDtos by product id.
            result.GetProductPricingResult = getProductPricingResult;
            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
