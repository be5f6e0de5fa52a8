/*
 * Declares a packager that builds a list of Package objects from a customer order for a carrier.
 */
using System.Collections.Generic;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Shipping.OrderPackager;
using Jalnotec.Data.Entities;

namespace Jalnotec.Core.Plugins.Shipping.OrderPackager
{
    public interface IOrderPackager : IDependency, IExtension
    {
        IList<Package> MakePackages(CustomerOrder customerOrder, Carrier carrier);
    }
}
