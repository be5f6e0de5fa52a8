/*
 * Singleton-lifetime factory that returns the order packager to use for a given carrier.
 */
using Jalnotec.Data.Entities;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Core.Plugins.Shipping.OrderPackager
{
    public interface IOrderPackagerFactory : ISingletonLifetime, IDependency
    {
        IOrderPackager GetOrderPackager(Carrier carrier);
    }
}
