/*
 * Collects every registered settings object into one map, keyed by a name taken from each settings
 * service's class. Before that, it checks that the client and the server agree on whether the user
 * is signed in, judged by whether the current site context has a user profile. Unlike the other
 * handlers here, it returns the filled result without calling NextHandler.Execute.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Common.Dependencies;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Websites.Services.Parameters;
using Jalnotec.Websites.Services.Results;

namespace Jalnotec.Websites.Services.Handlers.GetSettingsCollectionHandler
{
    [DependencyName("GetSettingsCollection")]
    public sealed class GetSettingsCollection : HandlerBase<GetSettingsCollectionParameter, GetSettingsCollectionResult>
    {
        private readonly IDependencyLocator dependencyLocator;

        public GetSettingsCollection(IDependencyLocator dependencyLocator)
        {
            this.dependencyLocator = dependencyLocator;
        }

        public override int Order
        {
            get
            {
                return 500;
            }
        }

        public override GetSettingsCollectionResult Execute(IUnitOfWork unitOfWork, GetSettingsCollectionParameter parameter, GetSettingsCollectionResult result)
        {
            bool authenticated = SiteContext.Current.UserProfileDto != null;
            bool? authenticatedSettings = parameter.ClientRequestedAuthenticatedSettings;
            // The check runs only when the client sent a value. With none, both signed-in and
            // anonymous requests go on to gather settings.
            if (authenticatedSettings.HasValue && authenticatedSettings.GetValueOrDefault() != authenticated)
                return this.CreateErrorServiceResult<GetSettingsCollectionResult>(result, SubCode.ServerClientAuthenticationMismatch, "Jalnotec.Websites.Services.Handlers.GetSettingsCollectionHandler.ServerClientAuthenticationMismatch");
            
            // A service that is not also an ISettingsService<ResultBase> becomes null through the
            // as-cast and is dropped, so it adds no entry.
            List<ISettingsService<ResultBase>> settingsServices = dependencyLocator.GetAllInstances<ISettingsService>().Select(x => x as ISettingsService<ResultBase>).Where(x => x != null).ToList();
            foreach (ISettingsService<ResultBase> settingsService in settingsServices)
            {
                string typeName = settingsService.GetType().Name;
                // A trailing Service is cut off, so a class named CatalogService gives Catalog and
                // then the key CatalogSettings. A name without that suffix is used whole.
                string settingsName = typeName.EndsWith("Service", true, System.Globalization.CultureInfo.InvariantCulture) ? typeName.Substring(0, typeName.LastIndexOf("Service", StringComparison.Ordinal)) : typeName;
                ResultBase settings = settingsService.GetSettings(new GetSettingsParameter());
                result.SettingsCollection.Add(settingsName + "Settings", settings);
            }

            return result;
        }
    }
}
