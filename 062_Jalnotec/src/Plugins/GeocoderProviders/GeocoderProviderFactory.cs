/*
 * Resolves a geocoder provider by name from the dependency locator, so the caller's name must
 * match a registered named implementation of IGeocoderProvider.
 */
namespace Jalnotec.Plugins.GeocoderProviders
{
    using Jalnotec.Common.Dependencies;
    using Jalnotec.Core.Plugins.GeocoderProvider;
    using Jalnotec.Core.Interfaces.Dependency;

    public class GeocoderProviderFactory : IGeocoderProviderFactory, ISingletonLifetime
    {
        protected readonly IDependencyLocator DependencyLocator;

        public GeocoderProviderFactory(IDependencyLocator dependencyLocator)
        {
            this.DependencyLocator = dependencyLocator;
        }

        /// <summary>
        /// Each call goes to the locator; the factory keeps no cache of its own.
        /// </summary>
        public IGeocoderProvider GetGeocoderProvider(string geocoderName)
        {
            return this.DependencyLocator.GetInstance<IGeocoderProvider>(geocoderName);
        }
    }
}
