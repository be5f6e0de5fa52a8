/*
 * Pipe result with a ship-from address and two lists; Packages and ShippingCosts start empty,
 * while ShipFromAddress starts null.
 */
using System.Collections.Generic;
using Jalnotec.Core.Plugins.Shipping;

namespace Jalnotec.Core.Plugins.Pipelines.Shipping.Results
{
    public class CalculateCarrierShippingCostsResult : PipeResultBase
    {
        public ShipFromAddress ShipFromAddress { get; set; }

        public IList<Package> Packages { get; set; } = new List<Package>();

        public IList<ShippingCost> ShippingCosts { get; set; } = new List<ShippingCost>();
    }
}
