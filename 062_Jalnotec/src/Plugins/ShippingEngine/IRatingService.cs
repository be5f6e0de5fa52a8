using System.Collections.Generic;
using Jalnotec.Data.Entities;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Plugins.ShippingEngine
{
    /// <summary>
    /// RateShipment takes a package list and a carrier, the same inputs and output shape as
    /// IOrderPackager.MakePackages. SupportsMultiCurrency tells callers whether more than one
    /// currency is handled.
    /// </summary>
    public interface IRatingService : IDependency
    {
        bool SupportsMultiCurrency { get; }

        /// <summary>
        /// Rates the shipment.
        /// </summary>
        /// <param name="shipFromAddress">The pick address.</param>
        /// <param name="customerOrder">The cart.</param>
        /// <param name="packages">The packages.</param>
        /// <param name="carrier">The carrier.</param>
        /// <returns>A list of shipping costs.</returns>
        IList<ShippingCost> RateShipment(ShipFromAddress shipFromAddress, CustomerOrder customerOrder, IList<Package> packages, Carrier carrier);
    }
}
