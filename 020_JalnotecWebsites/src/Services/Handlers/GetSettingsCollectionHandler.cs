/*
 * Gathers settings from every registered settings service that is also an
 * ISettingsService<ResultBase> and stores each under a key made from the service's type name plus
 * "Settings". Unlike the other handlers here, it returns the result itself and does not call
 * NextHandler.
 */
namespace Jalnotec.Websites.Services.Handlers
{
    using System;
    using System.Globalization;
    using System.Linq;
    using Jalnotec.Common.Dependencies;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Websites.Services.Parameters;
    using Jalnotec.Websites.Services.Results;

    [DependencyName("GetSettingsCollectionHandler")]
    public class GetSettingsCollectionHandler : HandlerBase<GetSettingsCollectionParameter, GetSettingsCollectionResult>
    {
        protected readonly IDependencyLocator DependencyLocator;

        public GetSettingsCollectionHandler(IDependencyLocator dependencyLocator)
        {
            this.DependencyLocator = dependencyLocator;
        }

        public override int Order =>
            500;

        public override GetSettingsCollectionResult Execute(
            IUnitOfWork unitOfWork,
            GetSettingsCollectionParameter parameter,
            GetSettingsCollectionResult result)
        {
            // The as-cast yields null for services that are not ISettingsService<ResultBase>, and
            // the Where drops them, so they add no entry.
            foreach (ISettingsService<ResultBase> settingsServiceRb in this.DependencyLocator.GetAllInstances<ISettingsService>()
                                                                            .Select(x => x as ISettingsService<ResultBase>)
                                                                            .Where(x => x != null)
                                                                            .ToList())
            {
                string name = settingsServiceRb.GetType().Name;
                // A trailing Service is cut from the type name; e.g. a type named ProductService
                // gives Product and the key ProductSettings, while a name without that suffix is
                // used whole.
                string serviceName = name.EndsWith("Service", true, CultureInfo.InvariantCulture)
                                         ? name.Substring(0, name.LastIndexOf("Service", StringComparison.Ordinal))
                                         : name;
                // Every service receives a new, empty parameter object.
                GetSettingsParameter settingsParameter = new GetSettingsParameter();
                ResultBase settings = settingsServiceRb.GetSettings(settingsParameter);
                result.SettingsCollection.Add($"{serviceName}Settings", settings);
            }

            return result;
        }
    }
}
