/*
 * Holds the page, controller and content mode for the current request and exposes them through the
 * static Current accessor. SetContextTo stores a new instance in the per-request cache under
 * "PageContext_Current", and RemoveContext removes it. Current returns the static override if one
 * was set, otherwise the cached instance, so SetContextTo must run before Current is read in a
 * request. The cache manager, URL provider and content helper are resolved from DependencyLocator
 * on first use and kept.
 */
using System.Linq;
using System.Web;
using System.Web.Mvc;
using Jalnotec.Common.Dependencies;
using Jalnotec.Core.Interfaces.Plugins.Caching;
using Jalnotec.Core.Interfaces.Plugins.Content;
using Jalnotec.WebFramework.Content;
using Jalnotec.WebFramework.Content.Interfaces;
using Jalnotec.WebFramework.Routing;

namespace Jalnotec.WebFramework
{
    public class PageContext : IPageContext
    {
        /// <summary>
        /// Static, so one cache manager, resolved on first access, is shared by every instance and
        /// request.
        /// </summary>
        private static IPerRequestCacheManager perRequestCacheManager;

        /// <summary>
        /// When non-null, Current returns this in place of the per-request instance. The field is
        /// static, so the value applies across requests.
        /// </summary>
        private static IPageContext current;

        private IContentHelper contentHelper;

        private IUrlProvider urlProvider;

        private static IPerRequestCacheManager PerRequestCacheManager
        {
            get
            {
                return perRequestCacheManager ?? (perRequestCacheManager = DependencyLocator.Current.GetInstance<IPerRequestCacheManager>());
            }
        }

        public static void RemoveContext()
        {
            PerRequestCacheManager.Remove("PageContext_Current");
        }

        public static void SetContextTo(AbstractPage page, Controller controller, ContentMode contentMode)
        {
            PerRequestCacheManager.Add("PageContext_Current", new PageContext(page, controller, contentMode));
        }

        public static IPageContext Current
        {
            get
            {
                return current ?? PerRequestCacheManager.Get<IPageContext>("PageContext_Current");
            }
            set
            {
                current = value;
            }
        }

        /// <summary>
        /// Private: instances come only from SetContextTo, which places them in the per-request
        /// cache.
        /// </summary>
        private PageContext(AbstractPage abstractPage, Controller controller, ContentMode contentMode)
        {
            Page = abstractPage;
            Controller = controller;
            ContentMode = contentMode;
        }

        public AbstractPage Page { get; private set; }

        internal Controller Controller { get; private set; }

        public ContentMode ContentMode { get; private set; }

        public IUrlProvider UrlProvider
        {
            get
            {
                return urlProvider ?? (urlProvider = DependencyLocator.Current.GetInstance<IUrlProvider>());
            }
        }

        public IContentHelper ContentHelper
        {
            get
            {
                return contentHelper ?? (contentHelper = DependencyLocator.Current.GetInstance<IContentHelper>());
            }
        }

        /// <summary>
        /// Page.Path is parsed as comma-separated integers, e.g. "1,5,12" with VariantKey.Value 5
        /// gives true. int.Parse throws on any non-numeric segment.
        /// </summary>
        public bool PageExistsInCurrentPath(AbstractPage page)
        {
            return Page.Path.Split(',').Select(int.Parse).Contains(page.VariantKey.Value);
        }

        public string GenerateUrl(AbstractPage page)
        {
            // Only linkable content in Viewing mode gets its public URL; everything else falls back
            // to the Content/Item action.
            if (page is ILinkableContent && ContentMode == ContentMode.Viewing)
            {
                // The content's own Url is passed through PrepareUrl.
                return DependencyLocator.Current.GetInstance<IUrlProvider>().PrepareUrl(((ILinkableContent)page).Url);
            }

            // Uses the stored controller's UrlHelper to route to Content/Item with ContentKey as a
            // route value, so Controller must have been supplied.
            return Controller.Url.Action("Item", "Content", new { ContentKey = page.ContentKey});
        }
    }
}
