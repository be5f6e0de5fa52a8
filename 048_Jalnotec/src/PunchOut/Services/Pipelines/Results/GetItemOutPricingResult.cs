/*
 * Pricing result for an item-out line: two flags, the ItemOutUnitPrice decimal, which is 0 by
 * default, and a ProductPriceDto.
 */
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Pricing;

namespace Jalnotec.PunchOut.Services.Pipelines.Results
{
    public class GetItemOutPricingResult : PipeResultBase
    {
        public bool AcceptPriceProvided { get; set; }

        public bool IsNotOnFileProductName { get; set; }

        public decimal ItemOutUnitPrice { get; set; }

        public ProductPriceDto ProductPriceDto { get; set; }
    }
}
