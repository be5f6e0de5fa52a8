/*
 * Pipe result holding a cart plus OrderLinesToPrice, which starts as an empty list so lines can be
 * added without creating it first.
 */
using System.Collections.Generic;
using Jalnotec.Data.Entities;

namespace Jalnotec.Core.Plugins.Pipelines.Pricing.Results
{
    public class GetCartPricingResult : PipeResultBase
    {
        public virtual CustomerOrder Cart { get; set; }

        public virtual IList<OrderLine> OrderLinesToPrice { get; set; } = new List<OrderLine>();
    }
}
