/*
 * Rates a shipment from the ship-from address, the order, its packages and the carrier, returning
 * a RateShipmentResult.
 */
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Data.Entities;
using Jalnotec.Core.Interfaces.Dependency;
using System.Collections.Generic;

namespace Jalnotec.Core.Plugins.Shipping.RatingService
{
    public interface IRatingService : IDependency
    {
        /// <summary>
        /// Tells callers whether this rating service handles more than one currency.
        /// </summary>
        bool SupportsMultiCurrency { get; }

        RateShipmentResult RateShipment(ShipFromAddress shipFromAddress, CustomerOrder customerOrder, IList<Package> packages, Carrier carrier);
    }
}
