/*
 * Pre-renders the public pages of every active website so that their output is already cached
 * before real visitors ask for it. It does this by calling MVC controllers against a made-up
 * HttpContext. At start it builds a list of eligible content page types and a map from base URLs
 * to website ids. A one-minute timer then walks every URL and warms the home page, the 403, 404
 * and 500 error pages and one page per content type, each as both a normal and an Ajax request.
 * Two cache flags limit how often a full pass runs, and debug mode skips starting entirely.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using System.Web.SessionState;
using Jalnotec.ContentLibrary.Pages;
using Jalnotec.Core.Caching;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.BootStrapper;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Plugins.Caching;
using Jalnotec.Core.Plugins.Content;
using Jalnotec.Core.Providers;
using Jalnotec.Core.SystemSetting;
using Jalnotec.Core.SystemSetting.Groups.SystemSettings;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Entities.Dtos.Interfaces;
using Jalnotec.Data.Entities.Extensions;
using Jalnotec.Data.Extensions;
using Jalnotec.Data.Repositories.Interfaces;
using Jalnotec.WebFramework;
using Jalnotec.WebFramework.Content;
using Jalnotec.WebFramework.Content.Interfaces;
using Jalnotec.WebFramework.Content.Providers;
using Jalnotec.WebFramework.Content.Services.Interfaces;
using Jalnotec.WebFramework.Mvc;
using Jalnotec.WebFramework.Routing;
using Jalnotec.WebFramework.Templating;

namespace Jalnotec.ContentLibrary.Caching
{
    using System.Timers;

    using Common.Dependencies;
    using Common.Logging;

    using Timer = System.Timers.Timer;

    [BootStrapperOrder(999)]
    public class ContentCacheWarmer : IContentCacheWarmer
    {
        protected readonly IUnitOfWorkFactory UnitOfWorkFactory;
        protected readonly ICacheManager CacheManager;
        /// <summary>
        /// Maps each base URL (scheme, domain and optional microsite segment, with no trailing
        /// slash) to its website id. BuildWebsitesUrls fills it once, and the timer handler reads
        /// it on every pass.
        /// </summary>
        private readonly Dictionary<string, Guid> websitesUrls = new Dictionary<string, Guid>();
        /// <summary>
        /// Stays null when debug mode stops StartContentCacheWarmer early, which is what makes
        /// StopContentCacheWarmer return at once.
        /// </summary>
        private Timer warmerTimer;
        /// <summary>
        /// Null until StartContentCacheWarmer runs, so the timer must not be started before
        /// RetrieveContentPagesTypes.
        /// </summary>
        private List<Type> contentPagesTypes;

        public ContentCacheWarmer(IUnitOfWorkFactory unitOfWorkFactory, ICacheManager cacheManager)
        {
            UnitOfWorkFactory = unitOfWorkFactory;
            CacheManager = cacheManager;
        }

        /// <summary>
        /// The type list and URL map must be built before the timer starts, because the elapsed
        /// handler reads both.
        /// </summary>
        public void StartContentCacheWarmer()
        {
            if (DependencyLocator.Current.GetInstance<IDebugModeProvider>().IsDebugEnabled) return;

            LogHelper.For(this).Debug("Starting ContentCacheWarmer");
            this.RetrieveContentPagesTypes();
            this.BuildWebsitesUrls();

            this.warmerTimer = new Timer();
            this.warmerTimer.Elapsed += this.WarmerTimerElapsed;
            // One minute is 60,000 ms, and the timer keeps its default auto-reset, so it fires
            // every minute.
            this.warmerTimer.Interval = TimeSpan.FromMinutes(1).TotalMilliseconds;
            this.warmerTimer.Start();
        }

        public void StopContentCacheWarmer()
        {
            if (this.warmerTimer == null) return;

            LogHelper.For(this).Debug("Stopping ContentCacheWarmer");
            this.warmerTimer.Stop();
            this.warmerTimer.Elapsed -= this.WarmerTimerElapsed;
            this.warmerTimer.Dispose();
        }

        /// <summary>
        /// Keeps non-authenticated content page types only. Home and error pages are excluded
        /// because WarmHomeAndErrorPagesCache warms them through LayoutController. Product detail
        /// and list pages are excluded by exact name, while any name containing "ErrorPage" is
        /// dropped.
        /// </summary>
        private void RetrieveContentPagesTypes()
        {
            var contentItemTypeProvider = DependencyLocator.Current.GetInstance<IContentItemTypeProvider>();

            this.contentPagesTypes = contentItemTypeProvider
                .GetTypes(typeof(ContentPage))
                .Where(cpt => !typeof(AuthenticatedContentPage).IsAssignableFrom(cpt)
                              && !cpt.Name.EqualsIgnoreCase("HomePage")
                              && !cpt.Name.ContainsIgnoreCase("ErrorPage")
                              && !cpt.Name.EqualsIgnoreCase("ProductDetailPage")
                              && !cpt.Name.EqualsIgnoreCase("ProductListPage"))
                .ToList();
        }

        /// <summary>
        /// Reads active websites without change tracking and loads each one's parent website, which
        /// decides whether it is a root site or a microsite.
        /// </summary>
        private void BuildWebsitesUrls()
        {
            var unitOfWork = this.UnitOfWorkFactory.GetUnitOfWork();
            foreach (var website in unitOfWork.GetRepository<Website>().GetTableAsNoTracking()
                .Where(w => w.IsActive).Expand(w => w.ParentWebsite).ToList())
            {
                // Websites with no languages produce no URLs.
                if (!website.WebsiteLanguages.Any()) continue;

                var scheme = SettingsGroupProvider.Current.Get<SecuritySettings>(website.Id).HttpsMode
                             == HttpsMode.Hybrid
                    ? "http://"
                    : "https://";

                var defaultDomainName = website.GetDefaultDomainName();

                var microSiteIdentifiers = new List<string>();
                // A root website gets one empty identifier, so its only URL is the bare domain.
                if (website.ParentWebsite == null)
                {
                    microSiteIdentifiers.Add(string.Empty);
                }
                else
                {
                    // For a microsite, identifiers are split on commas, trimmed, lowercased and
                    // deduplicated, and blanks are dropped. For example, " Shop, shop ,," yields
                    // just "shop". A null value yields no URLs at all.
                    if (website.MicroSiteIdentifiers != null)
                        microSiteIdentifiers.AddRange(website.MicroSiteIdentifiers.Split(',')
                            .Select(x => x.Trim().ToLower()).Distinct().Where(x => x != string.Empty));
                }

                foreach (var microSiteIdentifier in microSiteIdentifiers)
                {
                    var websiteUrl = $"{scheme}{defaultDomainName}/{microSiteIdentifier}".TrimEnd('/');

                    // When two websites produce the same URL, the first one added keeps it.
                    if (!this.websitesUrls.ContainsKey(websiteUrl))
                        this.websitesUrls.Add(websiteUrl, website.Id);
                }
            }

            unitOfWork.Close();
        }

        /// <summary>
        /// Runs on a thread-pool thread. The unit of work is opened first and closed on every exit
        /// path.
        /// </summary>
        private void WarmerTimerElapsed(object sender, ElapsedEventArgs e)
        {
            var unitOfWork = this.UnitOfWorkFactory.GetUnitOfWork();

            // When settings forbid content caching, the timer stays enabled and the check repeats
            // on the next tick.
            if (!DependencyLocator.Current.GetInstance<IContentHelper>().SettingsAllowCachingContent())
            {
                unitOfWork.Close();
                return;
            }

            var timer = (Timer)sender;

            try
            {
                // Disabling the timer stops ticks from overlapping while a pass runs; the finally
                // block turns it back on.
                timer.Enabled = false;

                var keyProvider = DependencyLocator.Current.GetInstance<IContentCacheKeyProvider>();

                string warmingIsStartedKey = keyProvider.BuildKey("ContentCacheWarmer_WarmingIsStarted");
                string warmingIsCompletedKey = keyProvider.BuildKey("ContentCacheWarmer_WarmingIsCompleted");

                // The started flag lives 30 minutes from the start of a pass, and the completed
                // flag lives 30 seconds after it ends. So a pass that starts at minute 0 and takes
                // 10 minutes can next run once the started flag expires at minute 30. A pass that
                // takes 40 minutes can next run about 30 seconds after it finishes. Returning here
                // still goes through finally.
                if (this.CacheManager.Contains(warmingIsStartedKey) || this.CacheManager.Contains(warmingIsCompletedKey))
                    return;

                // The started flag is written before any work, so other checks of the same cache
                // see the pass as under way.
                this.CacheManager.Add(warmingIsStartedKey, true, TimeSpan.FromMinutes(30));

                var sw = Stopwatch.StartNew();

                WarmContentCache();

                LogHelper.For(this).Debug($"Finished warming content cache, elapsed milliseconds: {sw.ElapsedMilliseconds}");

                this.CacheManager.Add(warmingIsCompletedKey, true, TimeSpan.FromSeconds(30));
            }
            catch (Exception ex)
            {
                // A failed pass never writes the completed flag, so only the 30-minute started
                // flag holds off the next attempt.
                LogHelper.For(this).Error(ex.Message + ". Stack trace: " + ex.StackTrace, ex);
            }
            finally
            {
                if (timer != null) timer.Enabled = true;

                unitOfWork.Close();

                // Runs after every tick that passes the caching-settings check, including ticks
                // that returned early at the flag check.
                FallBackCache.Clear();
            }
        }

        private void WarmContentCache()
        {
            // Websites are warmed one after another on this timer thread.
            foreach (var websiteDetails in this.websitesUrls)
            {
                WarmWebsiteContentCache(websiteDetails.Value, websiteDetails.Key);
            }
        }

        private void WarmWebsiteContentCache(Guid websiteId, string websiteUrl)
        {
            this.WarmHomeAndErrorPagesCache(websiteUrl);
            this.WarmContentPagesCache(websiteId, websiteUrl);
        }

        /// <summary>
        /// One LayoutController serves all four pages of a URL. An exception in any of them skips
        /// the remaining pages for that URL, but it is logged here and content pages are still
        /// warmed afterwards.
        /// </summary>
        private void WarmHomeAndErrorPagesCache(string websiteUrl)
        {
            try
            {
                using (var layoutController = new LayoutController(DependencyLocator.Current.GetInstance<IContentHelper>(), DependencyLocator.Current.GetInstance<IUnitOfWorkFactory>(), DependencyLocator.Current.GetInstance<IUrlProvider>(), DependencyLocator.Current.GetInstance<IContentItemActionResultHandler>()))
                {
                    this.WarmHomePageContentCache(websiteUrl, layoutController);

                    this.WarmErrorPageContentCache(websiteUrl, layoutController, "403");
                    this.WarmErrorPageContentCache(websiteUrl, layoutController, "404");
                    this.WarmErrorPageContentCache(websiteUrl, layoutController, "500");
                }
            }
            catch (Exception ex)
            {
                LogHelper.For(this).Error(ex.Message + ". Stack trace: " + ex.StackTrace, ex);
            }
        }

        private void WarmHomePageContentCache(string websiteUrl, LayoutController controller)
        {
            var url = websiteUrl + "/";

            LogHelper.For(this).Debug("Warm content for " + url);

            // Every controller call is wrapped in a set and remove pair, so no made-up context
            // outlives the call.
            SetFakeRequestContext(controller, url);
            controller.Home();
            RemoveFakeRequestContext();

            // Warm up the home page for an Ajax request
            SetFakeRequestContext(controller, url, isAjaxRequest: true);
            controller.Home();
            RemoveFakeRequestContext();
        }

        private void WarmErrorPageContentCache(string websiteUrl, LayoutController controller, string errorCode)
        {
            // For example, with errorCode "404" the URL becomes base + "/Error?ErrorCode=404".
            var url = websiteUrl + "/Error?ErrorCode=" + errorCode;

            LogHelper.For(this).Debug("Warm content for " + url);

            SetFakeRequestContext(controller, url);
            controller.Error(errorCode);
            RemoveFakeRequestContext();

            // Warm up the error page for an Ajax request
            SetFakeRequestContext(controller, url, isAjaxRequest: true);
            controller.Error(errorCode);
            RemoveFakeRequestContext();
        }

        private void WarmContentPagesCache(Guid websiteId, string websiteUrl)
        {
            // Only the first ten type names take part in the existence check. A website holding
            // none of those ten skips all of its content pages, even when it has items of later
            // types.
            var checkTypes = this.contentPagesTypes.Take(10).Select(o => o.Name).ToArray();

            // Opening up a new content controller and then checking for the pages when none
            // exist has a massive memory hit, so skip websites without any of these pages.
            bool any = this.UnitOfWorkFactory.GetUnitOfWork().GetRepository<ContentItem>().GetTable().Any(o => o.WebsiteId == websiteId && checkTypes.Contains(o.Class));
            if (!any)
                return;

            // Gives PageContext an empty page in Live mode before the content controller is built.
            SetFakePageContext();

            // One controller serves every page type of this website; most dependencies are
            // resolved lazily, on first use.
            using (var controller = new ContentController(new Lazy<IContentContextProvider>(() => DependencyLocator.Current.GetInstance<IContentContextProvider>()), 
                                                          new Lazy<IRetrievalService>(() => DependencyLocator.Current.GetInstance<IRetrievalService>()), 
                                                          DependencyLocator.Current.GetInstance<IUnitOfWorkFactory>(), 
                                                          new Lazy<IUrlService>(() => DependencyLocator.Current.GetInstance<IUrlService>()), 
                                                          new Lazy<ISiteContextServiceFactory>(() => DependencyLocator.Current.GetInstance<ISiteContextServiceFactory>()),
                                                          DependencyLocator.Current.GetInstance<IContentItemActionResultHandler>(),
                                                          new Lazy<IUrlProvider>(() => DependencyLocator.Current.GetInstance<IUrlProvider>()),
                                                          new Lazy<IContentVariantEngine>(() => DependencyLocator.Current.GetInstance<IContentVariantEngine>()),
                                                          new Lazy<IContentModeProvider>(() => DependencyLocator.Current.GetInstance<IContentModeProvider>()),
                                                          new Lazy<ITemplateRenderer>(() => DependencyLocator.Current.GetInstance<ITemplateRenderer>())))
            {
                // warm up all content pages for the website
                foreach (var contentPageType in this.contentPagesTypes)
                {
                    // Content items need the web request to create proper URLS.
                    SetFakeRequestContext(controller, websiteUrl);

                    var contentPage = this.GetContentPage(websiteId, contentPageType);

                    // The context used for the lookup is removed before warming, because
                    // WarmContentPageCache sets its own context for the page URL.
                    RemoveFakeRequestContext();

                    // Types with no page for this website, or with a blank URL, are skipped.
                    if (contentPage == null || contentPage.Url.IsBlank()) continue;

                    // A failure on one page is logged and does not stop the remaining types.
                    try
                    {
                        this.WarmContentPageCache(websiteUrl, controller, contentPage);
                    }
                    catch (Exception ex)
                    {
                        LogHelper.For(this).Error($"Error when warming {websiteUrl}{contentPage.Url}. Error: {ex.Message}. Stack trace: {ex.StackTrace}", ex);
                    }
                }
            }
        }

        private void WarmContentPageCache(string websiteUrl, ContentController controller, ContentPage page)
        {
            // The page URL is appended directly to the base URL, with no separator added.
            var url = websiteUrl + page.Url;

            LogHelper.For(this).Debug("Warm content for " + url);

            SetFakeRequestContext(controller, url);
            controller.GetByUrl(page.Url);
            RemoveFakeRequestContext();

            // Warm up the content page for an Ajax request
            SetFakeRequestContext(controller, url, isAjaxRequest: true);
            controller.GetByUrl(page.Url);
            RemoveFakeRequestContext();
        }

        /// <summary>
        /// Calls the generic IContentHelper.GetPage&lt;T&gt;(bool, Guid?) through reflection, with
        /// T set to the page type and the arguments true and the website id. It then reads the Page
        /// property of the matching GetPageResult&lt;T&gt;. Any exception from the call, a null
        /// result or a missing property gives null.
        /// </summary>
        private ContentPage GetContentPage(Guid websiteId, Type contentPageType)
        {
            object contentPageResult;

            try
            {
                var contentHelper = DependencyLocator.Current.GetInstance<IContentHelper>();

                // Cache pages only for default website languages
                // Just call GetPage inside try-catch to prevent redirects to non-default website languages (call GetPages during a fake request)
                contentPageResult = typeof(IContentHelper).GetMethod(nameof(contentHelper.GetPage),
                        new[] { typeof(bool), typeof(Guid?) })
                    .MakeGenericMethod(contentPageType).Invoke(contentHelper, new object[] { true, websiteId });
            }
            catch
            {
                return null;
            }

            if (contentPageResult == null) return null;

            return typeof(GetPageResult<>).MakeGenericType(contentPageType).GetProperty(nameof(GetPageResult<ContentPage>.Page))
                ?.GetValue(contentPageResult) as ContentPage;
        }

        private static void SetFakePageContext()
        {
            PageContext.SetContextTo(new NullAbstractPage(), null, ContentMode.Live);
        }

        private static void SetFakeRequestContext(Controller controller, string url, bool isAjaxRequest = false)
        {
            SetFakeHttpContext(url, isAjaxRequest);
            // HttpContext.Current is set first, so it already exists when the controller context
            // is created from it.
            ViewRenderer.CreateControllerContext(controller, null);
        }

        private static void SetFakeHttpContext(string url, bool isAjaxRequest)
        {
            // The empty file name and query string mean only the url argument describes the
            // request.
            var request = new HttpRequest(string.Empty, url, string.Empty);

            if (isAjaxRequest)
            {
                // The request is marked as Ajax through an X-Requested-With cookie set to
                // XMLHttpRequest, followed by any cookies the request already had. The new
                // collection replaces the request's private _cookies field through reflection. If
                // that field isn't found, the request stays a normal one.
                var cookies = new HttpCookieCollection { new HttpCookie("X-Requested-With", "XMLHttpRequest") };
                foreach (HttpCookie cookie in request.Cookies)
                {
                    cookies.Add(cookie);
                }

                request.GetType().GetField("_cookies", BindingFlags.Instance | BindingFlags.NonPublic)
                    ?.SetValue(request, cookies);
            }

            // Whatever the controller writes to the response goes to a StringWriter that is thrown
            // away.
            HttpContext.Current = new HttpContext(request, new HttpResponse(new StringWriter()));
        }

        private static void RemoveFakeRequestContext()
        {
            if (HttpContext.Current == null) return;

            // This is done because some of the content pages (blog posts, categories) open unit of work inside FakeContext. It can't be closed because it lives in context and get closed with FakeContext.
            // So when the context is cleaned above, unit of work is closed with context and then normal process flow tries to close unit of work again, get's null and NullReferenceException kills main thread.

            // Find all unit of work in context and close them.
            var unitOfWorks = HttpContext.Current.Items.Values.OfType<IUnitOfWork>().ToArray();
            // Units of work stored in the context items are closed from the last one found to the
            // first, before the context is cleared.
            for (var index = unitOfWorks.Length - 1; index >= 0; index--)
            {
                unitOfWorks[index].Close();
            }

            HttpContext.Current = null;
        }

        /// <summary>
        /// An empty page type that gives PageContext a page when no real page exists.
        /// </summary>
        internal class NullAbstractPage : AbstractPage
        {
        }
    }
}
