/*
 * Static access point for the site context: each call resolves the factory from DependencyLocator,
 * gets a service from it, and hands the read or write to that service, so this class keeps no
 * state of its own.
 */
namespace Jalnotec.Core.Context
{
    using Jalnotec.Common.Dependencies;
    using Jalnotec.Core.Context.Services;
    using Jalnotec.Core.Interfaces.Plugins.Caching;

    public static class SiteContext
    {
        public const string SiteContextCacheKey = "SiteContext_Current";

        /// <summary>
        /// Resolved on every access, so the container registration decides the factory's lifetime.
        /// </summary>
        private static ISiteContextServiceFactory SiteContextServiceFactory
        {
            get { return DependencyLocator.Current.GetInstance<ISiteContextServiceFactory>(); }
        }

        public static ISiteContext Current
        {
            get { return GetSiteContext(); }
        }

        public static void SetSiteContext(ISiteContext siteContext)
        {
            SiteContextServiceFactory.GetSiteContextService().SetSiteContext(siteContext);
        }

        private static ISiteContext GetSiteContext()
        {
            return SiteContextServiceFactory.GetSiteContextService().GetSiteContext();
        }

        public static void AllowForAdmin()
        {
            // Adds true under the key AllowSiteContextForAdmin to the per-request cache manager.
            DependencyLocator.Current.GetInstance<IPerRequestCacheManager>().Add("AllowSiteContextForAdmin", true);
        }
    }
}
