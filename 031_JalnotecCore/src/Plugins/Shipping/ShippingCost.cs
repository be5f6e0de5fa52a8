/*
 * Serializable pairing of a ship via with its cost. ShipCode reads through to the ship via and
 * gives an empty string when there is none.
 */
using System;
using Jalnotec.Data.Entities;

namespace Jalnotec.Core.Plugins.Shipping
{
    [Serializable]
    public class ShippingCost
    {
        public ShippingCost(ShipVia shipVia, decimal cost)
        {
            this.ShipVia = shipVia;
            this.Cost = cost;
        }

        public ShipVia ShipVia { get; set; }

        public decimal Cost { get; set; }

        public string ShipCode => this.ShipVia == null ? string.Empty : this.ShipVia.ShipCode;
    }
}
