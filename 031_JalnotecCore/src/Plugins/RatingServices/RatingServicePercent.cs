/*
 * Rates each valid ship via of a carrier as a percentage of the order's freightable total plus a
 * flat fee, and never goes below the ship via's minimum fee.
 */
namespace Jalnotec.Core.Plugins.RatingServices
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Jalnotec.Plugins.ShippingEngine;
    using JalnoTec.Model;
    using JalnoTec.Model.Attributes.Dependency;
    using JalnoTec.Model.Interfaces.Dependency;
    
    [DependencyName("Percent")]
    public class RatingServicePercent : IRatingService, IDependency
    {
        /// <summary>
        /// False, so ShippingEngine multiplies these costs by the order's conversion rate.
        /// </summary>
        public bool SupportsMultiCurrency => false;

        public IList<ShippingCost> RateShipment(ShipFromAddress shipFromAddress, CustomerOrder customerOrder, IList<Package> packages, Carrier carrier)
        {
            var shippingCosts = new List<ShippingCost>();
            foreach (ShipVia shipVia in carrier.ShipVias.Where(s => s.IsValid(customerOrder)))
            {
                // For example, a 200 total with ChargeAmount 5 and FlatFee 2 gives 12; a
                // MinimumFee of 15 then raises it to 15.
                Decimal costOnOrder = customerOrder.OrderFreightableTotal * (shipVia.ChargeAmount / 100M) + shipVia.FlatFee;
                costOnOrder = costOnOrder > shipVia.MinimumFee ? costOnOrder : shipVia.MinimumFee;

                shippingCosts.Add(new ShippingCost(shipVia, costOnOrder));
            }

            return shippingCosts;
        }
    }
}
