/*
 * Prices each active ship via as a percentage of the order's freightable net total plus the ship
 * via's flat fee, floored at its minimum fee. Freightable lines are active and have no product
 * shipping amount override. Unless the order is a quote, they also exclude quote-required
 * products. Carrier and ship via charges are not added here.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Jalnotec.Common.Providers;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Core.Plugins.Shipping;
using Jalnotec.Core.Plugins.Shipping.RatingService;
using Jalnotec.Data.Entities;

namespace Jalnotec.Plugins.Shipping.RatingServices
{
    [DependencyName("Percent")]
    public class RatingServicePercent : IRatingService
    {
        protected readonly IOrderLineUtilities OrderLineUtilities;
        private readonly IProductUtilities productUtilities;

        public RatingServicePercent(IOrderLineUtilities orderLineUtilities, IProductUtilities productUtilities)
        {
            this.OrderLineUtilities = orderLineUtilities;
            this.productUtilities = productUtilities;
        }

        public bool SupportsMultiCurrency => false;

        public RateShipmentResult RateShipment(
          ShipFromAddress shipFromAddress,
          CustomerOrder customerOrder,
          IList<Package> packages,
          Carrier carrier)
        {
            DateTimeOffset now = DateTimeProvider.Current.Now;
            RateShipmentResult shipmentResult = new RateShipmentResult();
            foreach (ShipVia shipVia in carrier.ShipVias.Where(s =>
            {
                if (s.Enable && s.ActivateOn < now)
                {
                    DateTimeOffset? deactivateOn = s.DeactivateOn;
                    if (!deactivateOn.HasValue)
                        return true;
                    deactivateOn = s.DeactivateOn;
                    return deactivateOn.GetValueOrDefault() > now;
                }
                return false;
            }))
            {
                // ChargeAmount is read as a percent. A total of 200, a ChargeAmount of 5 and a
                // FlatFee of 3 give 200 × 0.05 + 3 = 13.
                Decimal cost = this.GetOrderFreightableTotal(customerOrder) * (shipVia.ChargeAmount / 100M) + shipVia.FlatFee;
                // With a MinimumFee of 15, the 13 from the example above becomes 15.
                Decimal amount = cost < shipVia.MinimumFee ? shipVia.MinimumFee : cost;
                shipmentResult.ShippingCosts.Add(new ShippingCost(shipVia, amount));
            }
            return shipmentResult;
        }

        /// <summary>
        /// Public and virtual, so a subclass can change which lines count as freightable and how
        /// their net prices are summed.
        /// </summary>
        public virtual Decimal GetOrderFreightableTotal(CustomerOrder customerOrder) => customerOrder.OrderLines.Where(ol =>
        {
            if (this.OrderLineUtilities.GetIsActive(ol) && !ol.Product.ShippingAmountOverride.HasValue)
                return customerOrder.Type == "Quote" || !productUtilities.IsQuoteRequired(ol.Product);
            return false;
        }).Sum(ol => this.OrderLineUtilities.GetTotalNetPrice(ol));
    }
}
