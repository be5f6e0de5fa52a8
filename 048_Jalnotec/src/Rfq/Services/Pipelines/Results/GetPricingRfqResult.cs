/*
 * State passed along the pricing-RFQ pipes: one sets PricingRfq, another sets
 * GetProductPricingResult, and the others read both.
 */
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Pipelines.Pricing.Results;
using Jalnotec.Rfq.Services.Dtos;

namespace Jalnotec.Rfq.Services.Pipelines.Results
{
    public class GetPricingRfqResult : PipeResultBase
    {
        public PricingRfqDto PricingRfq { get; set; }

        public GetProductPricingResult GetProductPricingResult { get; set; }
    }
}
