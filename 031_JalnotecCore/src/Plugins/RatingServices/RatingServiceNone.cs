/*
 * Rating service that offers no shipping options. For any input it returns an empty cost list and
 * reports multi-currency support.
 */
using System.Collections.Generic;
using JalnoTec.Model;
using JalnoTec.Model.Attributes.Dependency;
using Jalnotec.Plugins.ShippingEngine;

namespace Jalnotec.Core.Plugins.RatingServices
{
	[DependencyName("None")]
	public class RatingServiceNone : IRatingService
	{
		public bool SupportsMultiCurrency
		{
			get
			{
				return true;
			}
		}

		public IList<ShippingCost> RateShipment(ShipFromAddress shipFromAddress, CustomerOrder customerOrder, IList<Package> packages, Carrier carrier)
		{
			return new List<ShippingCost>();
		}
	}
}
