/*
 * Hands out order packagers by resolving them through the dependency locator given at
 * construction. Whatever carrier is passed, the lookup always asks for the packager registered
 * under "Standard".
 */
using Jalnotec.Common.Dependencies;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Shipping.OrderPackager;
using Jalnotec.Data.Entities;

namespace Jalnotec.Plugins.Shipping.OrderPackagers
{
    public class OrderPackagerFactory : IOrderPackagerFactory, ISingletonLifetime, IDependency
    {
        protected readonly IDependencyLocator DependencyLocator;

        public OrderPackagerFactory(IDependencyLocator dependencyLocator)
        {
            this.DependencyLocator = dependencyLocator;
        }

        public IOrderPackager GetOrderPackager(Carrier carrier) => DependencyLocator.GetInstance<IOrderPackager>("Standard");
    }
}
