/*
 * Hooks the ASP.NET application lifecycle for the site. At start it loads assemblies, optionally
 * wires Application Insights error tracking, installs a single Razor view engine and display mode,
 * and schedules a memory-check timer. Each extensionless request passes through BeginRequest,
 * which redirects mixed-case admin paths, selects the current website, sets security headers,
 * starts a timer and picks the bundling mode. Requests with an extension only trigger the one-time
 * theme bundle load. PreSendRequestHeaders strips server headers, hardens cookies and reports the
 * elapsed time stored by BeginRequest, and EndRequest turns some Ajax redirects into status codes
 * and closes the units of work left in the request items.
 */
namespace Jalnotec.WebFramework.Mvc
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Threading;
    using System.Web;
    using System.Web.Http;
    using System.Web.Http.Filters;
    using System.Web.Hosting;
    using System.Web.Mvc;
    using System.Web.Optimization;
    using System.Web.WebPages;

    using Elmah;
    using Jalnotec.Common.Dependencies;
    using Jalnotec.Common.Extensions;
    using Jalnotec.Common.Logging;
    using Jalnotec.Common.Providers;
    using Jalnotec.Core;
    using Jalnotec.Core.BootStrapper;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Plugins.Content;
    using Jalnotec.Core.Plugins.EntityUtilities;
    using Jalnotec.Core.SystemSetting;
    using Jalnotec.Core.SystemSetting.Groups.SystemSettings;
    using Jalnotec.WebFramework.Content;
    using Jalnotec.WebFramework.Routing;
    using Jalnotec.WebFramework.Theming;
    using Microsoft.ApplicationInsights;
    using Microsoft.ApplicationInsights.Extensibility;

    /// <summary>
    /// Provides the methods that handle beginning requests, ending requests, or dealing with specific errors at the application level.
    /// </summary>
    public class MvcApplication : HttpApplication
    {
        /// <summary>
        /// Builds the current website's theme bundles once per application domain, on the first
        /// request for a theme bundle path. Lazy's default thread-safe mode runs the factory only
        /// once even when first requests arrive together, and the bool result is only a marker.
        /// </summary>
        private static readonly Lazy<bool> BundlesLoaded = new Lazy<bool>(() =>
        {
            DependencyLocator.Current.GetInstance<IThemeBundler>().GetForCurrentWebsite();

            return true;
        });

        /// <summary>
        /// The callback-only constructor leaves the timer idle until Application_Start calls
        /// Change. Each tick compares the process working set with two app-setting thresholds given
        /// in megabytes. Above the lower one, the next full blocking collection also compacts the
        /// large object heap; above the higher one, a collection is forced right away. Example:
        /// thresholds 2048 and 3072 give 2,147,483,648 and 3,221,225,472 bytes, so a 2.5 GiB
        /// working set only requests compaction.
        /// </summary>
        private static readonly Timer MemoryFragementationMitigation = new Timer(
            _ =>
            {
                var memoryUsage = Process.GetCurrentProcess().WorkingSet64;
                // A missing or unparsable setting falls back to uint.MaxValue bytes, about 4 GiB.
                var lowGarbageCollectionMemory = long.TryParse(
                    AppSettingProvider.Current["Gen2GarbageCollectionStandardThresholdMb"],
                    out var lowGarbageCollectionMemoryMb)
                    ? lowGarbageCollectionMemoryMb * 1024L * 1024L
                    : uint.MaxValue;

                // Without its own setting, the upper threshold sits int.MaxValue bytes (about 2
                // GiB) above the lower one.
                var highGarbageCollectionMemory = long.TryParse(
                    AppSettingProvider.Current["Gen2GarbageCollectionMaxThresholdMb"],
                    out var highGarbageCollectionMemoryMb)
                    ? highGarbageCollectionMemoryMb * 1024L * 1024L
                    : lowGarbageCollectionMemory + int.MaxValue;

                if (memoryUsage > lowGarbageCollectionMemory)
                {
                    System.Runtime.GCSettings.LargeObjectHeapCompactionMode = System.Runtime.GCLargeObjectHeapCompactionMode.CompactOnce;
                    if (memoryUsage > highGarbageCollectionMemory)
                    {
                        GC.Collect();
                    }
                }
            });

        /// <summary>
        /// For the "Context" output-cache variation, the key joins the website id, the device type
        /// and the language, persona and ship-to cookie values with no separator, and an absent
        /// cookie adds an empty string. Example: if the id renders as 7, the device is Desktop and
        /// only the language cookie "en" is set, the key is "7Desktopen". Any other custom string
        /// goes to the base implementation.
        /// </summary>
        public override string GetVaryByCustomString(HttpContext context, string custom)
        {
            if (custom.EqualsIgnoreCase("Context"))
            {
                var siteId = SiteContext.Current.WebsiteDto.Id;
                var deviceType = SiteContext.Current.DeviceType.ToString();
                var languageCode = context.Request.Cookies["SetContextLanguageCode"] != null ? context.Request.Cookies["SetContextLanguageCode"].Value : string.Empty;
                var personaIds = context.Request.Cookies["SetContextPersonaIds"] != null ? context.Request.Cookies["SetContextPersonaIds"].Value : string.Empty;
                var shipToId = context.Request.Cookies["CurrentShipToId"] != null ? context.Request.Cookies["CurrentShipToId"].Value : string.Empty;
                return siteId + deviceType + languageCode + personaIds + shipToId;
            }

            return base.GetVaryByCustomString(context, custom);
        }
        protected virtual void Application_Error(object sender, EventArgs e)
        {
            ErrorHandler.LogAndEmailError(this.Server);
        }

        protected virtual void Application_Start()
        {
            AssemblyLocator.LoadAssemblies();
            // Application Insights error filters are registered only when a connection string is
            // configured. The Web API filter is attached to the ConfigureWepApiFilters event, so
            // it is added when that event is raised with the HTTP configuration.
            if (!string.IsNullOrEmpty(ApplicationInsights.ConnectionString))
            {
                TelemetryConfiguration.Active.ConnectionString = ApplicationInsights.ConnectionString;
                FilterConfig.RegisterGlobalFilters(GlobalFilters.Filters);

                SiteStartup.ConfigureWepApiFilters += FilterConfig.RegisterApiGlobalFilters;
            }

            // Removes every built-in view engine so that only the C# Razor engine searches for
            // views.
            ViewEngines.Engines.Clear();
            ViewEngines.Engines.Add(new CSharpRazorViewEngine());

            RegisterDisplayModes();

            // The check interval defaults to 60 seconds when the setting is missing or not an
            // integer. The first check runs 60 seconds after start and then once per interval, so
            // a setting of 300 gives checks at 60 s, 360 s and 660 s.
            var interval = int.TryParse(AppSettingProvider.Current["Gen2GarbageCollectionIntervalSeconds"], out var intervalSeconds) ? intervalSeconds : 60;
            MemoryFragementationMitigation.Change(60 * 1000, interval * 1000);
        }

        /// <summary>
        /// Replaces MVC's default display modes, which include the mobile one, with a single mode
        /// that has an empty suffix and matches every request, so view lookup never picks a
        /// suffixed variant such as a .Mobile view.
        /// </summary>
        public static void RegisterDisplayModes()
        {
            var defaultDisplayMode = new DefaultDisplayMode(string.Empty)
            {
                ContextCondition = (o) => true
            };

            var modes = DisplayModeProvider.Instance.Modes;
            modes.Clear();
            modes.Add(defaultDisplayMode);
        }

        protected virtual void Application_End(object sender, EventArgs e)
        {
            LogHelper.For(this).Info($"Application shutting down for reason {HostingEnvironment.ShutdownReason}.");

            // Shutdown tasks run one after another. A failure is logged and the loop moves on, so
            // one broken task does not stop the rest.
            foreach (var shutDownTask in DependencyLocator.Current.GetAllInstances<IShutdownTask>())
            {
                try
                {
                    LogHelper.For(this).Debug($"Starting shutdown task {shutDownTask.GetType().Name}.");
                    shutDownTask.Run();
                    LogHelper.For(this).Debug($"Finished shutdown task {shutDownTask.GetType().Name}.");
                }
                catch (Exception exception)
                {
                    LogHelper.For(this).Error($"Failed shutdown task {shutDownTask.GetType().Name}.", exception);
                }
            }
        }

        protected virtual void Application_BeginRequest()
        {
            var httpContext = HttpContext.Current;

            try
            {
                // Requests whose executed path has an extension skip every step below. The only
                // work done for them is forcing the lazy theme bundle build when the path names a
                // theme bundle folder.
                if (!httpContext.Request.CurrentExecutionFilePathExtension.IsBlank())
                {
                    // This is not for MVC and Nova. 
                    // This is for all the other routes or references that get caught by the request pipeline. 
                    // (ie, bundles/themes/*.*, cms/* etc.)
                    if (httpContext.Request.Path.IndexOf("bundles/themes", StringComparison.InvariantCultureIgnoreCase) != -1 ||
                        httpContext.Request.Path.IndexOf("bundles/fileThemes", StringComparison.InvariantCultureIgnoreCase) != -1)
                    {
                        // Reading Value runs the bundle factory only the first time; later reads
                        // return the stored true.
                        var value = BundlesLoaded.Value;
                    }

                    return;
                }
                
                // The admin redirect is queued first and the request keeps going. The website is
                // selected before SetSecurityHeaders reads the security settings group.
                SetAdminUrlsToLowerCase();

                SetCurrentWebsiteForSettings();

                RemoveAcceptHeaderFromMetadataRequests();

                SetSecurityHeaders();

                // Application_PreSendRequestHeaders reads this stopwatch back to emit
                // X-ServerTime. Requests that returned above, or failed before this line, carry no
                // timer.
                httpContext.Items["RequestTimer"] = Stopwatch.StartNew();

                ConfigureBundling();

                CheckBundleCacheKey();
            }
            catch (Exception exception)
            {
                // Logging sits in its own empty catch so that a failing logger still lets the 500
                // response be sent. Response.End then stops the request.
                try
                {
                    LogHelper.ForType(typeof(MvcApplication)).Error(exception.Message, exception);
                }
                catch
                {

                }

                var response = httpContext.Response;

                response.StatusCode = 500;

                response.End();
            }
        }

        protected virtual void RemoveAcceptHeaderFromMetadataRequests()
        {
            var context = new HttpContextWrapper(this.Context);

            if (context.Request.Url == null)
            {
                return;
            }

            // An odata $metadata endpoint with a xml request type will not return a xml response when requesting xml.
            if (!context.Request.Url.AbsolutePath.ContainsIgnoreCase("$metadata"))
            {
                return;
            }


            // Without this header, the $metadata endpoint falls back to its default format. Only
            // the integrated pipeline lets a request's headers change (Mono's host has none).
            if (HttpRuntime.UsingIntegratedPipeline)
            {
                context.Request.Headers.Remove("Accept");
            }
        }

        protected virtual void SetCurrentWebsiteForSettings()
        {
            RequestUtilities.SetCurrentWebsiteForSettings(new HttpContextWrapper(this.Context));
        }

        protected virtual void SetAdminUrlsToLowerCase()
        {
            var httpContext = new HttpContextWrapper(this.Context);

            if (httpContext.Request.Url == null)
            {
                return;
            }

            var absolutePath = httpContext.Request.Url.AbsolutePath;
            // Only paths starting with /admin, in any letter case, are considered.
            if (!absolutePath.StartsWith("/admin", StringComparison.OrdinalIgnoreCase))
            {
                return;
            }

            // The default StartsWith is case-sensitive, so a path already beginning with lowercase
            // /admin returns here, which also stops the lowercased redirect target from
            // redirecting again. Example: /Admin/Users?x=1 is redirected to /admin/users?x=1,
            // while /admin/Users is left as is.
            if (absolutePath.StartsWith("/admin"))
            {
                return;
            }

            // This is to avoid a loop for ajax kendo requests.
            if (!httpContext.Request.RequestType.EqualsIgnoreCase("GET") || httpContext.Request.IsAjaxRequest())
            {
                return;
            }

            // Passing false for endResponse lets the rest of BeginRequest run after the redirect
            // is queued.
            httpContext.Response.Redirect(HttpContext.Current.Request.Url.AbsolutePath.ToLower() + HttpContext.Current.Request.Url.Query, false);
        }

        protected virtual bool IsSystemUrl()
        {
            return RequestUtilities.IsSystemUrl(new HttpContextWrapper(this.Context));
        }

        protected virtual void SetSecurityHeaders()
        {
            // Admin, admin API and identity endpoints get none of these headers.
            if (this.IsSystemUrl())
            {
                return;
            }

            var settingsGroup = SettingsGroupProvider.Current.Get<SecurityHeadersSettings>();
            var httpContext = HttpContext.Current;

            if (httpContext == null)
            {
                return;
            }

            // Requests carrying a PunchOutSessionId cookie get no X-Frame-Options, so their pages
            // may be shown inside another site's frame. All other pages may be framed only by the
            // same origin.
            if (httpContext.Request.Cookies["PunchOutSessionId"] == null)
            {
                httpContext.Response.AddHeader("X-Frame-Options", "SAMEORIGIN");
            }

            httpContext.Response.AddHeader("X-Content-Type-Options", "nosniff");

            // An empty Content-Security-Policy setting means no policy header is sent.
            if (!string.IsNullOrEmpty(settingsGroup.ContentSecurityPolicy))
            {
                httpContext.Response.AddHeader("Content-Security-Policy", settingsGroup.ContentSecurityPolicy);
            }
        }

        protected virtual void Application_PreSendRequestHeaders()
        {            
            var httpContext = HttpContext.Current;

            if (httpContext == null)
            {
                return;
            }

            // Setting this static flag suppresses MVC's X-AspNetMvc-Version header. Together with
            // removing Server, this keeps framework and server names out of responses.
            MvcHandler.DisableMvcResponseHeader = true;
            httpContext.Response.Headers.Remove("Server");

            bool isSecureRequest;
            // When the scheme of Request.ActualUrl() is https, every outgoing cookie is marked
            // Secure; over http, cookies keep their current flag.
            if (Request.ActualUrl().Scheme == "https")
            {
                isSecureRequest = true;
            }
            else
            {
                isSecureRequest = false;
            }

            foreach (string cookieKey in httpContext.Response.Cookies)
            {
                var cookie = httpContext.Response.Cookies[cookieKey];

                if (cookie == null)
                {
                    continue;
                }

                if (isSecureRequest)
                {
                    cookie.Secure = true;
                }

                // Mono's System.Web has no SameSite (a method that names it fails there).
                if (cookie.Name.StartsWithIgnoreCase("openid") && Jalnotec.Plugins.Utilities.CookieManager.HasSameSite)
                {
                    SetSameSiteNone(cookie);
                }
            }

            // The stopwatch is absent for requests that skipped BeginRequest's steps or failed
            // before the timer was stored, and no header is added then.
            var stopwatch = httpContext.Items["RequestTimer"] as Stopwatch;

            if (stopwatch != null)
            {
                httpContext.Response.AddHeader("X-ServerTime", stopwatch.ElapsedMilliseconds.ToString());
            }
        }

        protected virtual void ConfigureBundling()
        {
            // EnableOptimizations is a static BundleTable setting, so the value chosen here holds
            // for the whole application until the next extensionless request sets it again.
            // Example: ?bundle=false turns bundling off, and a later request with no parameter
            // restores it to the opposite of the debug flag.
            var bundleParam = this.Context.Request.QueryString["bundle"];

            // NOTE Config goes to url first then to IsDebuggingEnabled.
            if (bundleParam != null && bundleParam.EqualsIgnoreCase("true"))
            {
                BundleTable.EnableOptimizations = true;
            }
            else if (bundleParam != null && bundleParam.EqualsIgnoreCase("false"))
            {
                BundleTable.EnableOptimizations = false;
            }
            else
            {
                BundleTable.EnableOptimizations = !this.Context.IsDebuggingEnabled;
            }
        }

        protected virtual void CheckBundleCacheKey()
        {
            // The application cache keeps the last theme bundle key. It is replaced only when the
            // content cache key provider builds a different one, which includes the first request,
            // when the entry is missing and cacheKey is null.
            var cacheKey = this.Context.Cache["ThemeBundleCacheKey"]?.ToString();
            var bundleCacheKey = DependencyLocator.Current.GetInstance<IContentCacheKeyProvider>().BuildKey(string.Empty);

            if (cacheKey == bundleCacheKey)
            {
                return;
            }

            this.Context.Cache.Insert("ThemeBundleCacheKey", bundleCacheKey);
        }

        protected virtual void Application_EndRequest()
        {
            this.RewriteResponseForAjaxRequest();

            this.CloseUnitOfWorks();
        }

        protected virtual void CloseUnitOfWorks()
        {
            // The items are copied to an array first, so the Close calls run after enumeration has
            // finished and cannot disturb it. The array is then walked from the last element to
            // the first.
            var unitOfWorks = this.Context.Items.Values.OfType<IUnitOfWork>().ToArray();

            for (var i = unitOfWorks.Length - 1; i >= 0; i--)
            {
                unitOfWorks[i].Close();
            }
        }

        protected virtual void RewriteResponseForAjaxRequest()
        {
            // IsAjaxRequest's test with the field read unvalidated: .NET validates only the value read, Mono every value
            // of the form, and every request ends here, the token server's too (its form's client secret "<...>").
            var request = this.Context.Request;
            // A request counts as Ajax when X-Requested-With is XMLHttpRequest among the
            // unvalidated request values or in the headers. Other requests are left untouched.
            if (request.Unvalidated["X-Requested-With"] != "XMLHttpRequest" && request.Headers["X-Requested-With"] != "XMLHttpRequest")
            {
                return;
            }

            // A 417 from an Ajax call becomes an empty 401; Clear drops the buffered content and
            // headers.
            if (this.Context.Response.StatusCode == 417)
            {
                this.Context.Response.Clear();
                this.Context.Response.StatusCode = 401;

                return;
            }

            // Past this point, only redirects are rewritten, and any other status is kept.
            if (this.Context.Response.StatusCode != 302)
            {
                return;
            }

            var redirectLocation = this.Context.Response.RedirectLocation;

            // For admin paths, a redirect to an admin error page becomes that page's status code.
            // For example, a redirect to /admin/error?errorcode=403 leaves with status 403. The
            // 403 and 404 cases also set TrySkipIisCustomErrors so that IIS does not swap in its
            // own error page, and other admin redirects stay 302.
            if (this.Context.Request.Path.StartsWithIgnoreCase("/admin"))
            {
                // These url strings MUST match the url that will be redirected to in DevExpressController.HandleUncaughtException.
                if (redirectLocation.StartsWithIgnoreCase("/admin/error?errorcode=400"))
                {
                    this.Context.Response.StatusCode = 400;
                    return;
                }

                if (redirectLocation.StartsWithIgnoreCase("/admin/error?errorcode=403"))
                {
                    this.Context.Response.StatusCode = 403;
                    this.Context.Response.TrySkipIisCustomErrors = true;
                    return;
                }

                if (redirectLocation.StartsWithIgnoreCase("/admin/notfound"))
                {
                    this.Context.Response.StatusCode = 404;
                    this.Context.Response.TrySkipIisCustomErrors = true;
                    return;
                }

                if (redirectLocation.StartsWithIgnoreCase("/admin/error?errorcode=500"))
                {
                    this.Context.Response.StatusCode = 500;
                    return;
                }

                return;
            }

            // Outside admin, only redirects toward the sign-in page become an empty 401. These are
            // matched by the fixed RedirectTo path or by the URL named Sign In, and any other
            // redirect stays 302.
            var urlProvider = DependencyLocator.Current.GetInstance<IUrlProvider>();
            if (!redirectLocation.ContainsIgnoreCase("/RedirectTo/SignInPage") && !redirectLocation.ContainsIgnoreCase(urlProvider.GetUrlByName("Sign In")))
            {
                return;
            }

            this.Context.Response.Clear();
            this.Context.Response.StatusCode = 401;
        }

        protected virtual void Application_PreRequestHandlerExecute()
        {
            // Ajax requests keep their cookies.
            if (new HttpContextWrapper(Context).Request.IsAjaxRequest())
            {
                return;
            }

            // The extension is taken from the raw URL with its query removed. Example:
            // /img/logo.png?v=3 yields .png and loses Set-Cookie, while /products?x=1.2 yields no
            // extension and keeps it.
            if (Path.GetExtension(Context.Request.RawUrl.Split('?')[0]).IsBlank())
            {
                return;
            }

            // Remove any ASP cookies from static resources, to allow for client-level caching.
            Context.Response.Headers.Remove("Set-Cookie");
        }

        private static void SetSameSiteNone(HttpCookie cookie)
        {
            cookie.SameSite = SameSiteMode.None;
        }

        /// <summary>
        /// ELMAH calls these handlers by name for its mail and log modules, and both defer to one
        /// shared filter.
        /// </summary>
        protected void ErrorMail_Filtering(object sender, ExceptionFilterEventArgs e)
        {
            Elmah_Filtering(sender, e);
        }

        protected void ErrorLog_Filtering(object sender, ExceptionFilterEventArgs e)
        {
            Elmah_Filtering(sender, e);
        }

        private void Elmah_Filtering(object sender, ExceptionFilterEventArgs e)
        {
            // This matches MVC's message when no view named Error can be found, the view
            // HandleErrorAttribute renders by default. Dismissing it keeps that exception out of
            // both the ELMAH log and mail.
            if (e.Exception.Message.StartsWithIgnoreCase("The view 'Error' or its master was not found or no view engine supports the " +
                                                         "searched locations. The following locations were searched:"))
            {
                e.Dismiss();
            }
        }

        /// <summary>
        /// Holds the Application Insights error-reporting filters, which Application_Start
        /// registers only when a connection string exists.
        /// </summary>
        private class FilterConfig
        {
            internal static void RegisterGlobalFilters(GlobalFilterCollection filters)
            {
                filters.Add(new AiHandleErrorAttribute());
            }

            internal static void RegisterApiGlobalFilters(HttpConfiguration httpConfiguration)
            {
                httpConfiguration.Filters.Add(new AiHandleWebApiErrorFilter());
            }

            /// <summary>
            /// Each Web API exception, sync or async, is sent to Application Insights through a new
            /// TelemetryClient before the base filter runs.
            /// </summary>
            private class AiHandleWebApiErrorFilter : ExceptionFilterAttribute
            {
                public override void OnException(HttpActionExecutedContext actionExecutedContext)
                {
                    if ( actionExecutedContext!= null && actionExecutedContext.Exception!=null)
                    {
                        new TelemetryClient().TrackException(actionExecutedContext.Exception);

                    }
                    base.OnException(actionExecutedContext);
                }

                public override System.Threading.Tasks.Task OnExceptionAsync(
                    HttpActionExecutedContext actionExecutedContext,
                    CancellationToken cancellationToken)
                {
                    if (actionExecutedContext != null && actionExecutedContext.Exception != null)
                    {
                        new TelemetryClient().TrackException(actionExecutedContext.Exception);

                    }
                    return base.OnExceptionAsync(actionExecutedContext, cancellationToken);
                }
            }

            /// <summary>
            /// Reports MVC action exceptions the same way, then lets HandleErrorAttribute's normal
            /// handling continue.
            /// </summary>
            private class AiHandleErrorAttribute : HandleErrorAttribute
            {
                public override void OnException(ExceptionContext filterContext)
                {
                    if (filterContext != null && filterContext.Exception != null)
                    {
                        new TelemetryClient().TrackException(filterContext.Exception);
                
                    }
                    base.OnException(filterContext);
                }
            }
        }
    }
}
