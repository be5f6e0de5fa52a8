/*
 * Picks an order packager from a carrier entity rather than from a name.
 */
using Jalnotec.Data.Entities;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Plugins.ShippingEngine
{
    public interface IOrderPackagerFactory : ISingletonLifetime
    {
        IOrderPackager GetOrderPackager(Carrier carrier);
    }
}
