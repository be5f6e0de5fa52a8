/*
 * Hands out units of work by resolving IUnitOfWork from the dependency locator on every call, with
 * no caching in the factory.
 */
using Jalnotec.Common.Dependencies;
using Jalnotec.Core.Interfaces.Data;

namespace Jalnotec.Plugins.Data
{
    public class UnitOfWorkFactory : IUnitOfWorkFactory
    {
        private readonly IDependencyLocator dependencyLocator;

        public UnitOfWorkFactory(IDependencyLocator dependencyLocator)
        {
            this.dependencyLocator = dependencyLocator;
        }

        public IUnitOfWork GetUnitOfWork()
        {
            return this.dependencyLocator.GetInstance<IUnitOfWork>();
        }
    }
}
