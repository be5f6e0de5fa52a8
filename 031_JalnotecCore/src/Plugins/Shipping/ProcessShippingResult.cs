/*
 * Shipping processing result whose shipping cost list starts empty rather than null.
 */
using System.Collections.Generic;
using Jalnotec.Core.Services;

namespace Jalnotec.Core.Plugins.Shipping
{
    public class ProcessShippingResult : ResultBase
    {
        public IList<ShippingCost> ShippingCosts { get; set; } = new List<ShippingCost>();
    }
}
