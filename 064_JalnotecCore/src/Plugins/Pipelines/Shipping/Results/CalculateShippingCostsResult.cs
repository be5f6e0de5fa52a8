/*
 * Pipe result whose Carriers and ShippingCosts lists both start empty, so pipes can append without
 * creating them.
 */
using System.Collections.Generic;
using Jalnotec.Core.Plugins.Shipping;
using Jalnotec.Data.Entities;

namespace Jalnotec.Core.Plugins.Pipelines.Shipping.Results
{
    public class CalculateShippingCostsResult : PipeResultBase
    {
        public IList<Carrier> Carriers { get; set; } = new List<Carrier>();

        public IList<ShippingCost> ShippingCosts { get; set; } = new List<ShippingCost>();
    }
}
