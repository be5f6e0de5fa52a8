/*
 * Picks the current-location provider registered under a given name and falls back to the name in
 * the providers settings when the caller passes none.
 */
namespace Jalnotec.Plugins.CurrentLocationProviders
{
    using Jalnotec.Common.Dependencies;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Plugins.CurrentLocationProvider;
    using Jalnotec.Core.SystemSetting.Groups.SiteConfigurations;

    public class CurrentLocationProviderFactory : ICurrentLocationProviderFactory
    {
        protected readonly IDependencyLocator DependencyLocator;
        protected readonly IUnitOfWorkFactory UnitOfWorkFactory;
        protected readonly ProvidersSettings ProvidersSettings;
        
        public CurrentLocationProviderFactory(IDependencyLocator dependencyLocator, IUnitOfWorkFactory unitOfWorkFactory, ProvidersSettings providersSettings)
        {
            this.DependencyLocator = dependencyLocator;
            this.UnitOfWorkFactory = unitOfWorkFactory;
            this.ProvidersSettings = providersSettings;
        }

        public ICurrentLocationProvider GetCurrentLocationProvider(string name = "")
        {
            // The omitted argument is the empty string, which counts as blank, so
            // GetCurrentLocationProvider() uses ProvidersSettings.Location; for example, a setting
            // of "ByIp" resolves the instance registered under that name.
            if (name.IsBlank())
            {
                name = this.ProvidersSettings.Location;
            }

            return this.DependencyLocator.GetInstance<ICurrentLocationProvider>(name);
        }
    }
}
