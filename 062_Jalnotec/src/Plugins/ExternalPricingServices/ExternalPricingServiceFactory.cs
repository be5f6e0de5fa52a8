/*
 * Resolves an external pricing service by name through the injected dependency locator. It works
 * the same way as the inventory factory but for IExternalPricingService.
 */
using Jalnotec.Common.Dependencies;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.ExternalPricingService;

namespace Jalnotec.Plugins.ExternalPricingServices
{
    public class ExternalPricingServiceFactory : IExternalPricingServiceFactory, ISingletonLifetime, IDependency
    {
        protected readonly IDependencyLocator DependencyLocator;

        public ExternalPricingServiceFactory(IDependencyLocator dependencyLocator)
        {
            DependencyLocator = dependencyLocator;
        }

        /// <summary>
        /// The given service name is the lookup key, and whatever the locator returns for that key
        /// goes back to the caller.
        /// </summary>
        public IExternalPricingService GetExternalPricingService(string externalServiceName)
        {
            return DependencyLocator.GetInstance<IExternalPricingService>(externalServiceName);
        }
    }
}
