/*
 * Resolves an external inventory service by name through the injected dependency locator, so
 * callers choose a backend with a string key. The locator is the factory's only state.
 */
using Jalnotec.Common.Dependencies;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.ExternalInventoryService;

namespace Jalnotec.Plugins.ExternalInventoryServices
{
    public class ExternalInventoryServiceFactory : IExternalInventoryServiceFactory, ISingletonLifetime, IDependency
    {
        protected readonly IDependencyLocator DependencyLocator;

        public ExternalInventoryServiceFactory(IDependencyLocator dependencyLocator)
        {
            DependencyLocator = dependencyLocator;
        }

        /// <summary>
        /// The name is passed unchanged as the key for a named IExternalInventoryService
        /// registration, and the located instance is returned directly.
        /// </summary>
        public IExternalInventoryService GetExternalInventoryService(string externalServiceName)
        {
            return DependencyLocator.GetInstance<IExternalInventoryService>(externalServiceName);
        }
    }
}
