using System.Collections.Generic;
using JalnoTec.Model.Interfaces.Dependency;

namespace Jalnotec.Plugins.ShippingEngine
{
    using JalnoTec.Model;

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
