/*
 * Offers every active ship via of the carrier at zero cost. It does not look at the order,
 * packages or address.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Jalnotec.Common.Providers;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Shipping;
using Jalnotec.Core.Plugins.Shipping.RatingService;
using Jalnotec.Data.Entities;

namespace Jalnotec.Plugins.Shipping.RatingServices
{
    [DependencyName("None")]
    public class RatingServiceNone : IRatingService
    {
        public bool SupportsMultiCurrency => true;

        public RateShipmentResult RateShipment(
          ShipFromAddress shipFromAddress,
          CustomerOrder customerOrder,
          IList<Package> packages,
          Carrier carrier)
        {
            RateShipmentResult shipmentResult = new RateShipmentResult();
            DateTimeOffset now = DateTimeProvider.Current.Now;
            // Replaces the ShippingCosts list outright. A ship via counts only when it is enabled,
            // was activated strictly before now, and has no deactivation time or one still in the
            // future.
            shipmentResult.ShippingCosts = carrier.ShipVias.Where(s =>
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
            }).Select(shipVia => new ShippingCost(shipVia, Decimal.Zero)).ToList();
            return shipmentResult;
        }
    }
}
