/*
 * When prices are requested, hands every styled child to the pricing pipeline in one call and
 * stores the combined pricing result. The Lazy pipeline is resolved only past the GetPrices check,
 * so requests without prices never create it. Each child becomes one PricingServiceParameter keyed
 * by its id, and ToDictionary throws if two children share an id.
 */
using System;
using System.Linq;
using Jalnotec.Catalog.Services.Pipelines.Parameters;
using Jalnotec.Catalog.Services.Pipelines.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Pipelines.Pricing;
using Jalnotec.Core.Plugins.Pipelines.Pricing.Parameters;
using Jalnotec.Core.Interfaces.Plugins.Pricing;

namespace Jalnotec.Catalog.Services.Pipelines.Pipes.PopulateProductStyles
{
	public sealed class GetProductPricing : IPipe<PopulateProductStylesParameter, PopulateProductStylesResult>
    {
        private System.Lazy<IPricingPipeline> _pricingPipeline;

        public GetProductPricing(System.Lazy<IPricingPipeline> pricingPipeline)
        {
            this._pricingPipeline = pricingPipeline;
        }

        public int Order => 900;

        public PopulateProductStylesResult Execute(IUnitOfWork unitOfWork, PopulateProductStylesParameter parameter, PopulateProductStylesResult result)
        {
            if (!parameter.GetPrices)
            {
                return result;
            }

            // False, as the product's own pricing pipe passes it.
            var getProductPricingResult = this._pricingPipeline.Value.GetProductPricing(new GetProductPricingParameter(false)
            {
                PricingServiceParameters = result.StyledChildren.ToDictionary(o => o.Id, o => new PricingServiceParameter(o.Id)
                {
                    Product = o
                })
            });
            // Any non-Success code returns an error result with the pricing sub code and message,
            // and GetProductPricingResult stays unset.
            if (getProductPricingResult.ResultCode != Core.Services.ResultCode.Success)
            {
                return PipelineHelper.CreateErrorPipelineResult(result, getProductPricingResult.SubCode, getProductPricingResult.Message);
            }

            result.GetProductPricingResult = getProductPricingResult;
            return result;
        }
    }
}
