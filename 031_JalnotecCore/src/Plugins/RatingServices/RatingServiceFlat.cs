/*
 * Rates an order with each of the carrier's ship vias that is valid for it. The cost is either a
 * flat fee or the via's rate table for the order's freightable quantity and total, plus the via's
 * ship charge, raised to the minimum fee if it falls below it. Packages and the ship-from address
 * are not used.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using JalnoTec.Model;
using JalnoTec.Model.Attributes.Dependency;
using Jalnotec.Plugins.ShippingEngine;

namespace Jalnotec.Core.Plugins.RatingServices
{
	[DependencyName("Flat")]
	public class RatingServiceFlat : IRatingService
	{
		public bool SupportsMultiCurrency
		{
			get
			{
				return false;
			}
		}

		public IList<ShippingCost> RateShipment(ShipFromAddress shipFromAddress, CustomerOrder customerOrder, IList<Package> packages, Carrier carrier)
		{
			List<ShippingCost> shippingCosts = new List<ShippingCost>();
			foreach (ShipVia shipVia in 
				from s in carrier.ShipVias
				where s.IsValid(customerOrder)
				select s)
			{
				ShippingCost shippingCost = new ShippingCost(shipVia, new decimal(0));
				// A via with no rate rows charges FlatFee plus ShipChargeAmount. For example, 5 +
				// 2 gives 7.
				if (shipVia.ShipRates.Count <= 0)
				{
					shippingCost.Cost = shipVia.FlatFee + shipVia.ShipChargeAmount;
				}
				else
				{
					shippingCost.Cost = shipVia.GetShipRate(customerOrder.OrderFreightableQuantity, customerOrder.OrderFreightableTotal) + shipVia.ShipChargeAmount;
				}
				// Clamps the cost from below. With MinimumFee 10, a computed 7 becomes 10.
				shippingCost.Cost = (shippingCost.Cost < shipVia.MinimumFee ? shipVia.MinimumFee : shippingCost.Cost);
				shippingCosts.Add(shippingCost);
			}
			return shippingCosts;
		}
	}
}
