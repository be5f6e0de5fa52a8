/*
 * Turns a customer order into a list of packages for a given carrier.
 */
using Jalnotec.Data.Entities;
using Jalnotec.Core.Interfaces.Dependency;
using System.Collections.Generic;

namespace Jalnotec.Core.Plugins.Shipping.OrderPackager
{
    public interface IOrderPackager : IDependency
    {
        IList<Package> MakePackages(CustomerOrder customerOrder, Carrier carrier);
    }
}
