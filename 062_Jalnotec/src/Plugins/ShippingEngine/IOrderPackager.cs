/*
 * Splits a customer order into a list of packages for a given carrier.
 */
using System.Collections.Generic;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Plugins.ShippingEngine
{
    using Jalnotec.Data.Entities;

    public interface IOrderPackager : IDependency
    {
        IList<Package> MakePackages(CustomerOrder customerOrder, Carrier carrier);
    }
}
