/*
 * Pairs a ship via with its cost and exposes that ship via's code and description.
 */
using System;
using Jalnotec.Data.Entities;

namespace Jalnotec.Plugins.ShippingEngine
{
    [Serializable]
    public class ShippingCost
    {
        public ShippingCost(
            ShipVia shipVia,
            decimal cost)
        {
            ShipVia = shipVia;
            Cost = cost;
        }

        public ShipVia ShipVia { get; set; }

        public decimal Cost { get; set; }

        /// <summary>
        /// Both read-only properties return an empty string when ShipVia is null; Description is
        /// virtual so subclasses can replace it.
        /// </summary>
        public string ShipCode => ShipVia == null ? string.Empty : ShipVia.ShipCode;

        public virtual string Description => ShipVia == null ? string.Empty : ShipVia.Description;
    }
}
