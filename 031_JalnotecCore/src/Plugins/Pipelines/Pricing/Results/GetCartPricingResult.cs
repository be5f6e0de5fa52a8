/*
 * Cart pricing pipeline result that returns the priced cart order.
 */
using Jalnotec.Data.Entities;

namespace Jalnotec.Core.Plugins.Pipelines.Pricing.Results
{
    public class GetCartPricingResult : PipeResultBase
    {
        public virtual CustomerOrder Cart { get; set; }
    }
}
