/*
 * Rates each active ship via by zone and package weight. The trimmed ship-to postal code selects
 * the carrier's first zone whose postal ranges contain it. Each package's weight then picks a rate
 * in that zone, and the ship via utilities turn that rate into an amount that is summed. When no
 * zone matches, the ship via gets no cost entry at all.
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
    [DependencyName("ZoneWeight")]
    public class RatingServiceZoneWeight : IRatingService
    {
        protected readonly IShipViaUtilities ShipViaUtilities;

        public RatingServiceZoneWeight(IShipViaUtilities shipViaUtilities) => this.ShipViaUtilities = shipViaUtilities;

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
                // The zone depends only on carrier and postal code, so every ship via resolves the
                // same one. ShipTo and its PostalCode must be non-null for Trim to run.
                CarrierZone carrierZone = this.GetCarrierZone(carrier, customerOrder.ShipTo.PostalCode.Trim());
                if (carrierZone != null)
                {
                    Decimal totalAmount = 0M;
                    // With an empty package list, the ship via still gets an entry costing 0.
                    foreach (Package package in packages)
                    {
                        CarrierZoneRate carrierZoneRate = this.GetCarrierZoneRate(carrierZone, package.Weight);
                        // A null rate only happens when the zone has no rates, because lookup
                        // otherwise falls back to a rate.
                        if (carrierZoneRate != null)
                            totalAmount += this.ShipViaUtilities.GetAmount(shipVia, carrierZoneRate.Rate);
                    }
                    shipmentResult.ShippingCosts.Add(new ShippingCost(shipVia, totalAmount));
                }
            }
            return shipmentResult;
        }

        public virtual bool ValidateCarrierZone(CarrierZone carrierZone, string postalCode) => carrierZone.CarrierZonePostalCodeRanges.Any(carrierZonePostalCodeRange => this.ValidateCarrierZonePostalCodeRange(carrierZonePostalCodeRange, postalCode));

        public virtual CarrierZone GetCarrierZone(Carrier carrier, string postalCode) => carrier.CarrierZones.FirstOrDefault(carrierZone => this.ValidateCarrierZone(carrierZone, postalCode));

        /// <summary>
        /// Takes the smallest weight tier that holds the rounded-up weight, or else the rate with
        /// the largest Rate. With tiers 5, 10 and 20, a weight of 7.2 becomes 8 and takes tier 10,
        /// while 25 falls back.
        /// </summary>
        public virtual CarrierZoneRate GetCarrierZoneRate(CarrierZone carrierZone, Decimal weight) => carrierZone.CarrierZoneRates.OrderBy(r => r.Weight).FirstOrDefault(carrierZoneRate => this.ValidateCarrierZoneRate(carrierZoneRate, weight)) ?? carrierZone.CarrierZoneRates.OrderBy(r => r.Rate).LastOrDefault();

        /// <summary>
        /// Rounds weight up first, so 10.1 counts as 11 and no longer fits a tier of 10.
        /// </summary>
        public virtual bool ValidateCarrierZoneRate(CarrierZoneRate carrierZoneRate, Decimal weight) => Math.Ceiling(weight) <= carrierZoneRate.Weight;

        public virtual bool ValidateCarrierZonePostalCodeRange(
          CarrierZonePostalCodeRange carrierZonePostalCodeRange,
          string postalCode)
        {
            // Inclusive ordinal string bounds: "10" sorts before "9", and "12345-6789" sorts after
            // "12345". Only the postal code is trimmed, not the range ends.
            return string.Compare(postalCode.Trim(), carrierZonePostalCodeRange.PostalCodeStartRange, StringComparison.Ordinal) >= 0 && string.Compare(postalCode.Trim(), carrierZonePostalCodeRange.PostalCodeEndRange, StringComparison.Ordinal) <= 0;
        }
    }
}
