/*
 * Flat copy of a ShippingCost holding the ship via id, cost and code. The constructor throws
 * NullReferenceException when the ShipVia is null.
 */
using System;

namespace Jalnotec.Core.Plugins.Shipping
{
    public class ShippingCostDto
    {
        public ShippingCostDto(ShippingCost shippingCost)
        {
            this.ShipViaId = shippingCost.ShipVia.Id;
            this.Cost = shippingCost.Cost;
            this.ShipCode = shippingCost.ShipCode;
        }

        public Guid ShipViaId { get; set; }

        public decimal Cost { get; set; }

        public string ShipCode { get; set; }
    }
}
