using System.Collections.Generic;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Plugins.ShippingEngine
{
    using Jalnotec.Data.Entities;

    /// <summary>
    /// ProcessShipping returns ShippingCost items, each pairing a ShipVia with its cost.
    /// </summary>
    public interface IShippingEngine : IDependency
    {
        /// <summary>
        /// Processes the shipping.
        /// </summary>
        /// <param name="customerOrder">The cart.</param>
        IList<ShippingCost> ProcessShipping(CustomerOrder customerOrder);
    }
}
