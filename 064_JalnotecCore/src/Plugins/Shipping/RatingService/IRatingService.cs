/*
 * Declares a carrier rating service that rates packages shipped from an address for an order. It
 * also reports whether it supports multiple currencies.
 */
using System.Collections.Generic;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities;

namespace Jalnotec.Core.Plugins.Shipping.RatingService
{
    public interface IRatingService : IDependency, IExtension
    {
        bool SupportsMultiCurrency { get; }

        RateShipmentResult RateShipment(ShipFromAddress shipFromAddress, CustomerOrder customerOrder, IList<Package> packages, Carrier carrier);
    }
}
