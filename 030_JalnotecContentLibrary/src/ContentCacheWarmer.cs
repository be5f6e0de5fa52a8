/*
 * Pre-renders public pages into the cache by calling MVC controller actions against synthetic
 * HttpContext instances built for each active website's base URL. Starting the warmer reads the
 * eligible page types and the website URLs once, then a one-minute timer fires. Each tick disables
 * the timer, skips the work while either of two cache flags is present, and otherwise warms every
 * website. For each website, the home page and the 403, 404 and 500 error pages go through
 * LayoutController, then each eligible content page type goes through ContentController. Every
 * action runs twice, once as a plain request and once with an X-Requested-With cookie, each
 * between SetFakeRequestContext and RemoveFakeRequestContext.
 */
namespace Jalnotec.ContentLibrary
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Timers;
    using System.Web;
    using System.Web.Hosting;
    using System.Web.Mvc;
    using System.Web.Routing;

    using Jalnotec.ContentLibrary.Pages;
    using Jalnotec.ContentLibrary.Widgets;
    using Jalnotec.Common.Dependencies;
    using Jalnotec.Common.Logging;
    using Jalnotec.Core.Caching;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.Plugins.Caching;
    using Jalnotec.Core.Interfaces.Plugins.Content;
    using Jalnotec.Core.Plugins.Content;
    using Jalnotec.Core.Providers;
    using Jalnotec.Core.SystemSetting;
    using Jalnotec.Core.SystemSetting.Groups.SystemSettings;
    using Jalnotec.Data.Extensions;
    using Jalnotec.WebFramework;
    using Jalnotec.WebFramework.Content;
    using Jalnotec.WebFramework.Content.Interfaces;
    using Jalnotec.WebFramework.Content.Providers;
    using Jalnotec.WebFramework.Content.Services.Interfaces;
    using Jalnotec.WebFramework.Mvc;
    using Jalnotec.WebFramework.Routing;
    using Jalnotec.WebFramework.Templating;
    using ContentMode = Jalnotec.Core.Plugins.Content.ContentMode;
    using IContentModeProvider = Jalnotec.Core.Plugins.Content.IContentModeProvider;

    public class ContentCacheWarmer : IContentCacheWarmer, ISingletonLifetime, IDependency
    {
        /// <summary>
        /// Maps a base URL (scheme, domain and optional micro-site segment, no trailing slash) to
        /// its website Id. It is filled only by BuildWebsitesUrls and never cleared, so a URL keeps
        /// the first website that claimed it.
        /// </summary>
        private readonly Dictionary<string, Guid> websitesUrls = new Dictionary<string, Guid>();
        protected readonly IUnitOfWorkFactory UnitOfWorkFactory;
        protected readonly ICacheManager CacheManager;
        /// <summary>
        /// Stays null when the debug check returns early, so StopContentCacheWarmer then does
        /// nothing.
        /// </summary>
        private Timer warmerTimer;
        /// <summary>
        /// Page types warmed for every website; read once at start, so types added later are not
        /// warmed until the warmer is started again.
        /// </summary>
        private List<Type> contentPagesTypes;

        public ContentCacheWarmer(IUnitOfWorkFactory unitOfWorkFactory, ICacheManager cacheManager)
        {
            this.UnitOfWorkFactory = unitOfWorkFactory;
            this.CacheManager = cacheManager;
        }

        public void StartContentCacheWarmer()
        {
            // In debug mode no timer is created, so nothing is ever warmed.
            if (DependencyLocator.Current.GetInstance<IDebugModeProvider>().IsDebugEnabled)
            {
                return;
            }

            LogHelper.For(this).Debug("Starting ContentCacheWarmer");

            // Both lists are filled before the timer starts, so a tick never sees them half built;
            // websites added afterwards are not picked up.
            this.RetrieveContentPagesTypes();
            this.BuildWebsitesUrls();
            this.warmerTimer = new Timer();
            this.warmerTimer.Elapsed += this.WarmerTimerElapsed;
            // 60000 ms; the tick turns the timer off while it works and back on in its finally
            // block, so warm runs do not overlap.
            this.warmerTimer.Interval = TimeSpan.FromMinutes(1).TotalMilliseconds;
            this.warmerTimer.Start();
        }

        public void StopContentCacheWarmer()
        {
            if (this.warmerTimer == null)
            {
                return;
            }

            LogHelper.For(this).Debug("Stopping ContentCacheWarmer");

            // Stopping before unsubscribing keeps a tick from being raised between the two steps.
            this.warmerTimer.Stop();
            this.warmerTimer.Elapsed -= this.WarmerTimerElapsed;
            this.warmerTimer.Dispose();
        }

        private void RetrieveContentPagesTypes()
        {
            var contentItemTypeProvider = DependencyLocator.Current.GetInstance<IContentItemTypeProvider>();
            // Authenticated pages, the home page, any type whose name contains "ErrorPage", and
            // the product detail and list pages are left out; home and error pages are warmed
            // separately through LayoutController.
            this.contentPagesTypes = contentItemTypeProvider.GetTypes(typeof(ContentPage)).Where(
                cpt => !typeof(AuthenticatedContentPage).IsAssignableFrom(cpt)
                    && !cpt.Name.EqualsIgnoreCase("HomePage")
                    && !cpt.Name.ContainsIgnoreCase("ErrorPage")
                    && !cpt.Name.EqualsIgnoreCase("ProductDetailPage")
                    && !cpt.Name.EqualsIgnoreCase("ProductListPage"))
                .ToList();
        }

        private void BuildWebsitesUrls()
        {
            var unitOfWork = this.UnitOfWorkFactory.GetUnitOfWork();
            // Only active websites, read without tracking and with the parent website loaded so
            // the micro-site check below can use it.
            foreach (var website in unitOfWork.GetRepository<Data.Entities.Website>().GetTableAsNoTracking()
                .Where(w => w.IsActive)
                .Expand(w => w.ParentWebsite).ToList())
            {
                // Websites with no languages are skipped and get no URL.
                if (!website.WebsiteLanguages.Any())
                {
                    continue;
                }

                var httpsMode = SettingsGroupProvider.Current
                    .Get<SecuritySettings>(website.Id).HttpsMode;
                // Never yields an http address and every other mode yields https. The
                // scheme becomes part of each warmed URL and of the dictionary key.
                var httpPrefix = httpsMode == HttpsMode.Never ? "http://" : "https://";

                var domainName = website.DomainName
                    .Split(',', ';')[0].Trim().ToLower();

                var microSiteIdentifiers = new List<string>();
                // A root website yields one empty identifier (the bare domain). A website with a
                // parent yields one URL per distinct non-empty identifier, and none when its
                // identifiers are null.
                if (website.ParentWebsite == null)
                {
                    microSiteIdentifiers.Add(string.Empty);
                }
                else if (website.MicroSiteIdentifiers != null)
                {
                    microSiteIdentifiers.AddRange(
                        website.MicroSiteIdentifiers.Split(',')
                            .Select(x => x.Trim().ToLower())
                            .Distinct()
                            .Where(x => x != string.Empty));
                }

                foreach (var microSiteIdentifier in microSiteIdentifiers)
                {
                    var websiteUrl = (httpPrefix + domainName + "/" + microSiteIdentifier).TrimEnd('/');

                    // When two websites resolve to the same URL, the first one read keeps it.
                    if (this.websitesUrls.ContainsKey(websiteUrl))
                    {
                        continue;
                    }

                    this.websitesUrls.Add(websiteUrl, website.Id);
                }
            }

            unitOfWork.Close();
        }

        private void WarmerTimerElapsed(object sender, ElapsedEventArgs e)
        {
            // The unit of work is opened before the settings check, so it is closed both on that
            // early return and in the finally block.
            var unitOfWork = this.UnitOfWorkFactory.GetUnitOfWork();

            // When content caching is off, the tick returns before disabling the timer, so the
            // check repeats every minute.
            if (!DependencyLocator.Current.GetInstance<IContentHelper>().SettingsAllowCachingContent())
            {
                unitOfWork.Close();
                return;
            }

            var timer = (Timer)sender;

            try
            {
                // Disabled for the whole run; the finally block re-enables it even when the flag
                // check below returns early.
                timer.Enabled = false;

                var cacheKeyProvider = DependencyLocator.Current.GetInstance<IContentCacheKeyProvider>();
                var warmingIsStartedKey = cacheKeyProvider.BuildKey(nameof(ContentCacheWarmer) + "_WarmingIsStarted");
                var warmingIsCompletedKey = cacheKeyProvider.BuildKey(nameof(ContentCacheWarmer) + "_WarmingIsCompleted");
                // The started flag is written before warming and the completed flag after, both
                // for 30 minutes. Warming starts again only once both have expired; if warming
                // throws, the completed flag is never written, so a retry follows once the started
                // flag lapses.
                if (this.CacheManager.Contains(warmingIsStartedKey) || this.CacheManager.Contains(warmingIsCompletedKey))
                {
                    return;
                }

                this.CacheManager.Add(warmingIsStartedKey, true, TimeSpan.FromMinutes(30));

                this.WarmContentCache();

                this.CacheManager.Add(warmingIsCompletedKey, true, TimeSpan.FromMinutes(30));
            }
            catch (Exception exc)
            {
                LogHelper.For(this).Error(exc.Message + ". Stack trace: " + exc.StackTrace, exc);
            }
            finally
            {
                if (timer != null)
                {
                    timer.Enabled = true;
                }

                unitOfWork.Close();

                // Runs on every tick that passes the settings check, including ticks skipped by
                // the flags.
                FallBackCache.Clear();
            }
        }

        private void WarmContentCache()
        {
            // Websites are warmed one after another on the timer thread.
            foreach (var websiteUrl in this.websitesUrls)
            {
                this.WarmWebsiteContentCache(websiteUrl.Value, websiteUrl.Key);
            }
        }

        private void WarmWebsiteContentCache(Guid websiteId, string websiteUrl)
        {
            // The controllers' actions are called without their action filter, which first makes the
            // website's pages (BaseController.OnActionExecuting); this waits for a first request's run.
            DependencyLocator.Current.GetInstance<IContentInitializer>().Run(websiteId);
            // Failures inside home and error warming are logged there, so content pages are still
            // warmed. An exception from WarmContentPagesCache outside its per-page catch reaches
            // WarmerTimerElapsed and ends the run for the remaining websites.
            this.WarmHomeAndErrorPagesCache(websiteUrl);
            this.WarmContentPagesCache(websiteId, websiteUrl);
        }

        private void WarmHomeAndErrorPagesCache(string websiteUrl)
        {
            try
            {
                // The controller's dependencies are resolved at each call and it is disposed once
                // the four pages are done.
                using (var controller = new LayoutController(
                    DependencyLocator.Current.GetInstance<IContentHelper>(),
                    DependencyLocator.Current.GetInstance<IUnitOfWorkFactory>(),
                    DependencyLocator.Current.GetInstance<IUrlProvider>(),
                    DependencyLocator.Current.GetInstance<IContentItemActionResultHandler>(),
                    DependencyLocator.Current.GetInstance<Core.Plugins.Experiments.IExperimentManager>(),
                    DependencyLocator.Current.GetInstance<Core.SystemSetting.Groups.SiteConfigurations.SeoSettings>(),
                    DependencyLocator.Current.GetInstance<ICacheManager>(),
                    DependencyLocator.Current.GetInstance<Core.Interfaces.Plugins.SystemSetting.ISystemSettingProvider>()))
                {
                    this.WarmHomePageContentCache(websiteUrl, controller);

                    // One exception stops the remaining pages of this website; it is logged by the
                    // catch below.
                    this.WarmErrorPageContentCache(websiteUrl, controller, "403");
                    this.WarmErrorPageContentCache(websiteUrl, controller, "404");
                    this.WarmErrorPageContentCache(websiteUrl, controller, "500");
                }
            }
            catch (Exception exc)
            {
                LogHelper.For(this).Error(exc.Message + ". Stack trace: " + exc.StackTrace, exc);
            }
        }

        private void WarmHomePageContentCache(string websiteUrl, LayoutController controller)
        {
            var url = websiteUrl + "/";

            LogHelper.For(this).Debug("Warm content for " + url);

            // The action's result is discarded; the second call runs the same action with the
            // X-Requested-With cookie present.
            SetFakeRequestContext(controller, url);
            controller.Home();
            RemoveFakeRequestContext();

            SetFakeRequestContext(controller, url, true);
            controller.Home();
            RemoveFakeRequestContext();
        }

        private void WarmErrorPageContentCache(string websiteUrl, LayoutController controller, string errorCode)
        {
            var url = websiteUrl + "/Error?ErrorCode=" + errorCode;

            LogHelper.For(this).Debug("Warm content for " + url);

            SetFakeRequestContext(controller, url);
            controller.Error(errorCode);
            RemoveFakeRequestContext();

            SetFakeRequestContext(controller, url, true);
            controller.Error(errorCode);
            RemoveFakeRequestContext();
        }

        private void WarmContentPagesCache(Guid websiteId, string websiteUrl)
        {
            // Only the first ten page types are checked: if the website has no content item whose
            // class matches one of them, none of its content pages are warmed.
            var checkTypes = this.contentPagesTypes
                .Take(10)
                .Select(o => o.Name)
                .ToArray();

            if (!this.UnitOfWorkFactory.GetUnitOfWork().GetRepository<Data.Entities.ContentItem>().GetTable()
                .Any(o => o.WebsiteId == websiteId && checkTypes.Contains(o.Class)))
            {
                return;
            }

            // An empty placeholder page in Previewing mode becomes the page context before the
            // content controller is built; it is not reset afterwards.
            SetFakePageContext();
            // Most dependencies are wrapped in Lazy, so they are resolved on first use, when a
            // fake request context is already set.
            using (var controller = new ContentController(
                new Lazy<IContentContextProvider>(() => DependencyLocator.Current.GetInstance<IContentContextProvider>()),
                new Lazy<IRetrievalService>(() => DependencyLocator.Current.GetInstance<IRetrievalService>()),
                DependencyLocator.Current.GetInstance<IUnitOfWorkFactory>(),
                new Lazy<IUrlService>(() => DependencyLocator.Current.GetInstance<IUrlService>()),
                new Lazy<Core.Context.ISiteContextServiceFactory>(() => DependencyLocator.Current.GetInstance<Core.Context.ISiteContextServiceFactory>()),
                DependencyLocator.Current.GetInstance<IContentItemActionResultHandler>(),
                new Lazy<IUrlProvider>(() => DependencyLocator.Current.GetInstance<IUrlProvider>()),
                new Lazy<IContentVariantEngine>(() => DependencyLocator.Current.GetInstance<IContentVariantEngine>()),
                new Lazy<IContentModeProvider>(() => DependencyLocator.Current.GetInstance<IContentModeProvider>()),
                new Lazy<ITemplateRenderer>(() => DependencyLocator.Current.GetInstance<ITemplateRenderer>()),
                new Lazy<Core.Plugins.Experiments.IExperimentManager>(() => DependencyLocator.Current.GetInstance<Core.Plugins.Experiments.IExperimentManager>()),
                new Lazy<IContentItemTemplateRenderer>(() => DependencyLocator.Current.GetInstance<IContentItemTemplateRenderer>())))
            {
                foreach (var contentPageType in this.contentPagesTypes)
                {
                    // The page lookup runs inside a fake request at the website root, which is
                    // closed right after.
                    SetFakeRequestContext(controller, websiteUrl);
                    var contentPage = this.GetContentPage(websiteId, contentPageType);
                    RemoveFakeRequestContext();

                    // Types with no page or with a blank URL are skipped; errors on one page are
                    // logged so the rest still get warmed.
                    if (contentPage == null || contentPage.Url.IsBlank())
                    {
                        continue;
                    }

                    try
                    {
                        this.WarmContentPageCache(websiteUrl, controller, contentPage);
                    }
                    catch (Exception exc)
                    {
                        LogHelper.For(this).Error($"Error when warming {websiteUrl + contentPage.Url}. Error: {exc.Message}. Stack trace: {exc.StackTrace}", exc);
                    }
                }
            }
        }

        private void WarmContentPageCache(string websiteUrl, ContentController controller, ContentPage page)
        {
            var url = websiteUrl + page.Url;

            LogHelper.For(this).Debug("Warm content for " + url);

            SetFakeRequestContext(controller, url);
            controller.GetByUrl(page.Url);
            RemoveFakeRequestContext();

            SetFakeRequestContext(controller, url, true);
            controller.GetByUrl(page.Url);
            RemoveFakeRequestContext();
        }

        private ContentPage GetContentPage(Guid websiteId, Type contentPageType)
        {
            object result;
            try
            {
                var contentHelper = DependencyLocator.Current.GetInstance<IContentHelper>();
                // Reflection calls the generic GetPage<T>(bool, Guid?) with the runtime page type,
                // passing true and the website Id. Any exception, including one thrown inside
                // GetPage, yields null.
                result = typeof(IContentHelper).GetMethod("GetPage", new[] { typeof(bool), typeof(Guid?) })
                    .MakeGenericMethod(contentPageType)
                    .Invoke(contentHelper, new object[] { true, websiteId });
            }
            catch
            {
                return null;
            }

            if (result == null)
            {
                return null;
            }

            // Reads Page from the returned GetPageResult<T>; a value that is not a ContentPage
            // also yields null.
            return typeof(GetPageResult<>).MakeGenericType(contentPageType)
                .GetProperty("Page")
                ?.GetValue(result) as ContentPage;
        }

        private static void SetFakePageContext()
        {
            PageContext.SetContextTo(new NullAbstractPage(), (Controller)null, ContentMode.Previewing);
        }

        private static void SetFakeRequestContext(Controller controller, string url, bool isAjaxRequest = false)
        {
            // The fake HttpContext is made current before the controller context is created, so
            // that context is built while the fake request is current.
            SetFakeHttpContext(url, isAjaxRequest);

            ViewRenderer.CreateControllerContext(controller, (RouteData)null);
        }

        private static void SetFakeHttpContext(string url, bool isAjaxRequest)
        {
            // Each call builds a new context, so nothing carries over between requests.
            var httpContext = new HttpContext(new WarmerWorkerRequest(new Uri(url)));
            var httpRequest = httpContext.Request;
            if (isAjaxRequest)
            {
                // The marker cookie is placed first, then the request's own cookies are copied in,
                // and the collection replaces the private "_cookies" field. If that field does not
                // exist, the ?. skips the assignment and the request has no marker.
                var cookies = new HttpCookieCollection
                {
                    new HttpCookie("X-Requested-With", "XMLHttpRequest")
                };
                foreach (HttpCookie cookie in httpRequest.Cookies)
                {
                    cookies.Add(cookie);
                }

                httpRequest.GetType().GetField("_cookies", BindingFlags.Instance | BindingFlags.NonPublic)
                    ?.SetValue(httpRequest, cookies);
            }

            // HttpContext.Current is set on the timer's thread, which has no real request.
            HttpContext.Current = httpContext;
        }

        private static void RemoveFakeRequestContext()
        {
            if (HttpContext.Current == null)
            {
                return;
            }

            // Units of work stored in the request items are closed from last to first, then the
            // context is cleared so the next fake request starts empty.
            var changes = HttpContext.Current.Items.Values.OfType<IUnitOfWork>().ToArray();
            for (var i = changes.Length - 1; i >= 0; i--)
            {
                changes[i].Close();
            }

            HttpContext.Current = null;
        }

        /// <summary>
        /// An empty page type used only as the placeholder in SetFakePageContext.
        /// </summary>
        internal class NullAbstractPage : AbstractPage
        {
        }

        /// <summary>
        /// The fake request's worker: the warmed URL, no client address (so not local) and an output
        /// that is discarded. Mono's HttpRequest reads IsLocal from its worker request, which a request
        /// made without one lacks.
        /// </summary>
        private class WarmerWorkerRequest : SimpleWorkerRequest
        {
            /// <summary>
            /// Kept so the overrides below can report the URL's scheme, host and port.
            /// </summary>
            private readonly Uri url;

            public WarmerWorkerRequest(Uri url)
                : base(url.AbsolutePath.TrimStart('/'), url.Query.TrimStart('?'), new StringWriter())
            {
                this.url = url;
            }

            public override string GetProtocol() => this.url.Scheme;

            public override string GetServerName() => this.url.Host;

            /// <summary>
            /// Uri.Port gives the scheme's default (443 for https) when the URL has no explicit
            /// port.
            /// </summary>
            public override int GetLocalPort() => this.url.Port;

            public override string GetRemoteAddress() => null;
        }
    }
}
