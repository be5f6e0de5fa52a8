/*
 * Pipe result with a CacheKey string, null by default, and a ShippingCosts list that starts empty.
 */
using System.Collections.Generic;
using Jalnotec.Core.Plugins.Shipping;

namespace Jalnotec.Core.Plugins.Pipelines.Shipping.Results
{
    public class GetShippingCostsResult : PipeResultBase
    {
        public string CacheKey { get; set; }

        public IList<ShippingCost> ShippingCosts { get; set; } = new List<ShippingCost>();
    }
}
