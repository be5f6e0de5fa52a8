/*
 * Carries the pricing outcome for an item-out: two flags, a unit price that defaults to zero, and
 * a ProductPriceDto that stays null until set.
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
