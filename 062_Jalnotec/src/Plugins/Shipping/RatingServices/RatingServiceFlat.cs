/*
 * Rates a shipment from ship via settings and order totals. Each ship via that is enabled and
 * inside its activation window gets one cost. That cost comes from its ship rate table when it has
 * rows, and from its flat fee otherwise. Enabled carrier and ship via charges are added to it, and
 * the result is raised to the ship via's minimum fee. Freightable totals count only active lines
 * whose product has no shipping amount override. Unless the order is a quote, lines with
 * quote-required products are left out as well.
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
    [DependencyName("Flat")]
    public class RatingServiceFlat : IRatingService
    {
        protected readonly IOrderLineUtilities OrderLineUtilities;

        private readonly IProductUtilities productUtilities;

        public RatingServiceFlat(IOrderLineUtilities orderLineUtilities, IProductUtilities productUtilities)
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
                // A ship via qualifies when ActivateOn is strictly before now and either it has no
                // DeactivateOn or that time is still after now.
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
                ShippingCost shippingCost = new ShippingCost(shipVia, Decimal.Zero);
                if (shipVia.ShipRates.Count > 0)
                {
                    Decimal orderFreightableTotal = this.GetOrderFreightableTotal(customerOrder);
                    Decimal freightableQuantity = this.GetOrderFreightableQuantity(customerOrder);
                    // The rate table is matched on the freightable net total, while the
                    // freightable quantity only matters for per-each tiers.
                    shippingCost.Cost = this.GetShipRate(shipVia, freightableQuantity, orderFreightableTotal) + this.GetShipChargeAmount(shipVia);
                }
                else
                    shippingCost.Cost = shipVia.FlatFee + this.GetShipChargeAmount(shipVia);
                // Floors the cost at MinimumFee, so a computed 4.00 with a minimum of 7.50 becomes
                // 7.50.
                shippingCost.Cost = shippingCost.Cost < shipVia.MinimumFee ? shipVia.MinimumFee : shippingCost.Cost;
                shipmentResult.ShippingCosts.Add(shippingCost);
            }
            return shipmentResult;
        }

        public virtual Decimal GetOrderFreightableTotal(CustomerOrder customerOrder) => customerOrder.OrderLines.Where(ol =>
        {
            if (this.OrderLineUtilities.GetIsActive(ol) && !ol.Product.ShippingAmountOverride.HasValue)
                return customerOrder.Type == "Quote" || !productUtilities.IsQuoteRequired(ol.Product);
            return false;
        }).Sum(ol => this.OrderLineUtilities.GetTotalNetPrice(ol));

        public virtual Decimal GetOrderFreightableQuantity(CustomerOrder customerOrder) => customerOrder.OrderLines.Where(ol =>
        {
            if (this.OrderLineUtilities.GetIsActive(ol) && !ol.Product.ShippingAmountOverride.HasValue)
                return customerOrder.Type == "Quote" || !productUtilities.IsQuoteRequired(ol.Product);
            return false;
        }).Sum(ol => ol.QtyOrdered);

        protected virtual Decimal GetShipRate(ShipVia shipVia, Decimal quantity, Decimal amount)
        {
            // An empty or non-positive total or quantity skips the table, so the cost falls to
            // charges alone before the minimum fee is applied.
            if (amount <= Decimal.Zero || quantity <= Decimal.Zero)
                return Decimal.Zero;
            // Picks the highest OrderAmount tier not above the amount. With tiers 0, 100 and 500
            // and an amount of 250, the 100 tier wins. A per-each tier with charge 2 and quantity
            // 10 yields 20.
            foreach (ShipRate shipRate in shipVia.ShipRates.OrderByDescending(o => o.OrderAmount).Where(o => o.OrderAmount <= amount))
            {
                if (shipRate.PerEach)
                    return shipRate.ChargeAmount * quantity;
                return shipRate.ChargeAmount;
            }
            // Reached when every tier's OrderAmount exceeds the amount, for example when the
            // lowest tier is 50 and the amount is 30.
            throw new Exception("Shipping Rate not found for amount " + amount.ToString());
        }

        /// <summary>
        /// Sums the carrier-level and ship-via-level charges together, skipping any that are
        /// disabled.
        /// </summary>
        protected virtual Decimal GetShipChargeAmount(ShipVia shipVia) => shipVia.Carrier.ShipCharges.Concat(shipVia.ShipCharges).Where(c => c.Enable).Sum(c => c.Charge);
    }
}
