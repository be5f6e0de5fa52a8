/*
 * Per-request helpers that pick the website whose settings apply and recognise system URLs, which
 * are excluded from website selection.
 */
namespace Jalnotec.WebFramework.Mvc
{
    using System;
    using System.Web;

    using Jalnotec.Common.Dependencies;
    using Jalnotec.Common.Extensions;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Exceptions;
    using Jalnotec.Core.Interfaces.Plugins.Caching;
    using Jalnotec.Core.Interfaces.Plugins.SystemSetting;
    using Jalnotec.Data.Repositories.Interfaces;
    using Jalnotec.WebFramework.Content;

    public static class RequestUtilities
    {
        public static void SetCurrentWebsiteForSettings(HttpContextWrapper context)
        {
            if (HttpRequestBaseExtensions.Url(context.Request) == null)
            {
                return;
            }

            if (IsSystemUrl(context))
            {
                return;
            }

            var websiteRepository = GetInstance<IUnitOfWorkFactory>(context).GetUnitOfWork().GetTypedRepository<IWebsiteRepository>();

            var cacheManager = GetInstance<ICacheManager>(context);
            var cacheKey = GetInstance<IContentCacheKeyProvider>(context).BuildKey("MicroSiteToWebsiteIdMap");

            // The cached flag marks that the microsite-to-website map was cleared under the
            // current content cache key. When the flag is missing, because the key changed or the
            // entry left the cache, the map is cleared once and the flag is stored.
            if (!cacheManager.Contains(cacheKey))
            {
                websiteRepository.ClearMicroSiteToWebsiteIdMap();
                cacheManager.Add(cacheKey, true);
            }

            // When no website matches the referrer or host, the exception is swallowed and the
            // current website id stays unchanged, so the request continues.
            try
            {
                var websiteId = websiteRepository.GetIdUsingReferrerOrHost(context);
                GetInstance<ISystemSettingProvider>(context).SetCurrentWebsiteId(websiteId);
            }
            catch (WebSiteForDomainNotFoundException)
            {
            }
        }

        public static bool IsSystemUrl(HttpContextWrapper context)
        {
            if (HttpRequestBaseExtensions.Url(context.Request) != null)
            {
                var absolutePath = HttpRequestBaseExtensions.Url(context.Request).AbsolutePath;

                // This is a case-insensitive prefix check. For example, /Identity/Connect/Token/x
                // counts as a system URL, while /api/v1/catalog does not.
                if (absolutePath.StartsWithIgnoreCase("/admin") ||
                    absolutePath.StartsWithIgnoreCase("/api/v1/admin") ||
                    absolutePath.StartsWithIgnoreCase("/identity/connect/token") ||
                    absolutePath.StartsWithIgnoreCase("/identity/admin"))
                {
                    return true;
                }
            }

            return false;
        }

        private static T GetInstance<T>(HttpContextWrapper context)
        {
            return DependencyLocator.Current.GetInstance<T>();
        }
    }
}
