/*
 * Checks that the configured identity server URL is usable: it must be present, be a well-formed
 * URI, end in "/identity", and have a host that matches a website domain or the current request's
 * host. ValidateSettings runs every check inside a cache factory, and any failure throws
 * InvalidOperationException. A pass is stored for five minutes, so the checks run again at most
 * that often after passing. Domain names are read from the Website table through a unit of work
 * obtained once at construction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Common.Extensions;
using Jalnotec.Common.HttpUtilities;
using Jalnotec.Common.Providers;
using Jalnotec.Core.Common;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Plugins.Caching;
using Jalnotec.Core.Security;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Repositories;

namespace Jalnotec.Account
{
    public class IdentityServerUrlValidator : IIdentityServerUrlValidator, IDependency
    {
        protected readonly ICacheManager CacheManager;
        protected readonly IUnitOfWork UnitOfWork;

        public IdentityServerUrlValidator(ICacheManager cacheManager, IUnitOfWorkFactory unitOfWorkFactory)
        {
            this.CacheManager = cacheManager;
            // The unit of work is taken once here and reused by every validation this instance
            // runs.
            this.UnitOfWork = unitOfWorkFactory.GetUnitOfWork();
        }

        public void ValidateSettings()
        {
            // The factory runs only when the key is absent and always returns true, so the cached
            // bool just marks that validation passed.
            this.CacheManager.Get<bool>("IdentityServerValidationPassed", () =>
            {
                string identityServerUrl = IdentityServerUrlProvider.GetIdentityServerUrl();
                if (identityServerUrl == null)
                    throw new InvalidOperationException("There was no AppSetting in the web.config defined for the key of 'IdentityServerUrl'");
                Uri result;
                try
                {
                    result = new Uri(identityServerUrl);
                }
                catch (UriFormatException)
                {
                    throw new InvalidOperationException("The AppSetting (web.config or config/appSettings.config) defined for the key of 'IdentityServerUrl' had a value of '" + identityServerUrl + "' which is not a valid uri.");
                }
                if (!identityServerUrl.ToLower().EndsWith("/identity"))
                    throw new InvalidOperationException("The AppSetting (web.config or config/appSettings.config) defined for the key of 'IdentityServerUrl' had a value of '" + identityServerUrl + "', it needs to end in '/identity' to work with identity server.");
                string configuredHostName = result.Host.ToLower();
                // ToList pulls the rows into memory before the split. A DomainName such as
                // "a.com;b.com" becomes two entries, and each is passed through CleanDomainName
                // before being compared with the lowercased host.
                List<string> cleanedDomainNames = this.UnitOfWork.GetRepository<Website>().GetTable().Select(o => o.DomainName).ToList().SelectMany(o => o.Split(new char[2] { ',', ';' })).Select(WebsiteRepository.CleanDomainName).ToList();
                if (cleanedDomainNames.Any(domainName => domainName == configuredHostName))
                    return true;
                // As a fallback, the host of the current request is compared ignoring case, so
                // this step needs an active HTTP context.
                if (HttpContextProvider.Current.HttpContext.Request.ActualUrl().Host.EqualsIgnoreCase(configuredHostName))
                    return true;
                // Only a setting equal to "true", in any case, turns a host mismatch into a pass.
                if (!AppSettingProvider.Current["IdentityServerSkipUrlValidation"].EqualsIgnoreCase("true"))
                    throw new InvalidOperationException("The AppSetting (from web.config or config/appSettings.config) 'IdentityServerUrl' has a value of '" + identityServerUrl + "' but the host name '" + configuredHostName + "' was not found as a valid domain name for any Website. Domain Names that exist: " + string.Join(", ", cleanedDomainNames) + ". " + Environment.NewLine + "This usually means the AppSetting 'IdentityServerUrl' was not configured properly and the site's signin process will be broken. If this AppSetting is configured properly then adding an AppSetting 'IdentityServerSkipUrlValidation' with a value of 'true' will bypass this check.");
                return true;
            }, TimeSpan.FromMinutes(5.0));
        }
    }
}
