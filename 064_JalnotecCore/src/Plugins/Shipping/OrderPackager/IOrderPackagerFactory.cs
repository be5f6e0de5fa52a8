/*
 * Declares a singleton-lifetime factory choosing the IOrderPackager for a carrier.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities;

namespace Jalnotec.Core.Plugins.Shipping.OrderPackager
{
    public interface IOrderPackagerFactory : ISingletonLifetime
    {
        IOrderPackager GetOrderPackager(Carrier carrier);
    }
}
