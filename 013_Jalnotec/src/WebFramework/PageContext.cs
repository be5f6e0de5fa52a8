/*
 * Holds the page, controller and content mode of the request being rendered and builds URLs for
 * it. SetContextTo stores a new context in the per-request cache under "PageContext_Current" and
 * points the content mode provider at it; RemoveContext undoes both. Current returns a statically
 * assigned context first and the per-request one otherwise.
 */
using System.Linq;
using System.Web.Mvc;
using Jalnotec.Common.Dependencies;
using Jalnotec.Core.Interfaces.Plugins.Caching;
using Jalnotec.Core.Plugins.Content;
using Jalnotec.WebFramework.Content;
using Jalnotec.WebFramework.Content.Interfaces;
using Jalnotec.WebFramework.Routing;

namespace Jalnotec.WebFramework
{
    public class PageContext : IPageContext
    {
        #region Current
        /// <summary>
        /// Static, so one cache manager is resolved on first use and shared by every request.
        /// </summary>
        private static IPerRequestCacheManager perRequestCacheManager;
        /// <summary>
        /// When assigned, this single static value is returned for all requests in place of the
        /// per-request entry.
        /// </summary>
        private static IPageContext current;

        private static IPerRequestCacheManager PerRequestCacheManager => perRequestCacheManager ?? (perRequestCacheManager = DependencyLocator.Current.GetInstance<IPerRequestCacheManager>());

        public static void RemoveContext()
        {
            PerRequestCacheManager.Remove("PageContext_Current");
            // Passing null removes the content mode callback that SetContextTo registered.
            DependencyLocator.Current.GetInstance<IContentModeProvider>().SetGetPageContextContentMode(null);
        }

        public static void SetContextTo(AbstractPage page, Controller controller, ContentMode contentMode)
        {
            PerRequestCacheManager.Add("PageContext_Current", new PageContext(page, controller, contentMode));
            // The callback reads Current when it is invoked, not when it is registered, so it
            // follows whichever context is in place at that time; where none is (a provider kept
            // past its request, as the content cache warmer's), the provider's own mode.
            var contentModeProvider = DependencyLocator.Current.GetInstance<IContentModeProvider>();
            contentModeProvider.SetGetPageContextContentMode(() => Current?.ContentMode ?? contentModeProvider.CurrentContentMode);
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

        #endregion


        private IContentHelper contentHelper;
        private IUrlProvider urlProvider;

        /// <summary>
        /// Private, so instances are created only by SetContextTo.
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

        /// <summary>
        /// Resolved lazily and kept for this context's lifetime, as is ContentHelper.
        /// </summary>
        public IUrlProvider UrlProvider => urlProvider ?? (urlProvider = DependencyLocator.Current.GetInstance<IUrlProvider>());

        public IContentHelper ContentHelper => contentHelper ?? (contentHelper = DependencyLocator.Current.GetInstance<IContentHelper>());

        /// <summary>
        /// Page.Path is a comma-separated list of integer keys. For "3,7,12", a page with
        /// VariantKey 7 is found; a blank path never matches.
        /// </summary>
        public bool PageExistsInCurrentPath(AbstractPage page)
        {
            if (Page.Path.IsBlank())
            {
                return false;
            }

            return Page.Path.Split(',').Select(int.Parse).Contains(page.VariantKey.Value);
        }

        public string GenerateUrl(AbstractPage page)
        {
            // Only while viewing are linkable pages given their own prepared URL; every other case
            // routes through Content/Item by content key.
            if (page is ILinkableContent && ContentMode == ContentMode.Viewing)
            {
                return DependencyLocator.Current.GetInstance<IUrlProvider>().PrepareUrl(((ILinkableContent)page).Url);
            }

            // Builds a Content/Item URL through the stored controller's UrlHelper, keyed by the
            // page's ContentKey.
            return Controller.Url.Action("Item", "Content", new { pageId = page.ContentKey });
        }
    }
}
