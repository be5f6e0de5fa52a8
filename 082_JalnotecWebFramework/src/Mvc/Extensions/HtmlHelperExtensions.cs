/*
 * Helpers for Razor views that emit partial-view templates, themed partials, and CSS or script
 * tags. Each CSS or script path is emitted at most once per request, because every helper records
 * what it has emitted in HttpContext.Items. Scripts can be written at the call site or queued.
 * RequireScript and Script queue into request-scoped lists that RenderDeferredScripts later writes
 * out, so the queuing calls must run before it in the page. Asset URLs get a checksum query string
 * from UrlHelperExtensions.VersionCacheQueryString.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Web.Mvc.Html;
using System.Web.Routing;
using System.Web.UI;
using System.Xml.Linq;
using Jalnotec.Common.Dependencies;
using Jalnotec.Common.Helpers;
using Jalnotec.Common.Providers;
using Jalnotec.WebFramework.Routing;
using Jalnotec.WebFramework.Templating;
using Jalnotec.WebFramework.Theming;

namespace Jalnotec.WebFramework.Mvc.Extensions
{
    public static class HtmlHelperExtensions
    {
        /// <summary>
        /// Items keys: the CSS and script-path prefixes are joined with the raw path to mark it as
        /// emitted; the other two keys hold the queued inline scripts and the queued script URLs.
        /// </summary>
        private const string CssPathKeyPrefix = "_css_path_";
        private const string ScriptStringKey = "_script_string_";
        private const string ScriptPathKeyPrefix = "_script_path_";
        private const string ScriptDeferKey = "_defer_scripts_";

        /// <summary>
        /// Writes the bool as "True" or "False" through bool.ToString.
        /// </summary>
        public static MvcHtmlString IsCustomErrorEnabled(this HtmlHelper html)
        {
            return MvcHtmlString.Create(HttpContext.Current.IsCustomErrorEnabled.ToString());
        }

        /// <summary>
        /// Renders the partial found for the alias and wraps it in a text/ng-template script block,
        /// so client code can look it up by id. For example, alias "cart" yields id
        /// "/PartialViews/cart". The alias is inserted without encoding.
        /// </summary>
        public static MvcHtmlString PartialViewTemplate(
            this HtmlHelper htmlHelper,
            string alias)
        {
            var path = DependencyLocator.Current.GetInstance<IPartialViewLocator>().GetPartialView(alias);
            var content = DependencyLocator.Current.GetInstance<IPartialViewRenderer>().Render(path);

            return new MvcHtmlString(
                string.Format("<script type=\"text/ng-template\" id=\"/PartialViews/{0}\">", alias) + "\r\n    " +
                content + "\r\n" + "</script>");
        }

        [Obsolete("This does not work when a theme is loaded from a theme source.")]
        public static MvcHtmlString ThemedPartial(this HtmlHelper html, string partialViewName)
        {
            return html.Partial(HtmlHelperExtensions.FindPartialViewInTheme(html, partialViewName));
        }

        [Obsolete("This does not work when a theme is loaded from a theme source.")]
        public static string GetThemedPartialPath(this HtmlHelper htmlHelper, string partialViewName)
        {
            var partialViewInTheme = string.Empty;
            try
            {
                partialViewInTheme = HtmlHelperExtensions.FindPartialViewInTheme(htmlHelper, partialViewName);
            }
            catch (InvalidOperationException)
            {
            }

            return partialViewInTheme;
        }

        [Obsolete("This does not work when a theme is loaded from a theme source.")]
        private static string FindPartialViewInTheme(HtmlHelper htmlHelper, string partialViewName)
        {
            return DependencyLocator.Current.GetInstance<IThemedFileLocator>().FindViewInCurrentTheme(
                partialViewName,
                htmlHelper.ViewContext.RouteData);
        }

        /// <summary>
        /// The key is set before the tag is written, so a second call with the same path in the
        /// request writes nothing. The link tag goes straight to the view writer at the call site,
        /// which is why the return value is empty.
        /// </summary>
        public static MvcHtmlString RequireCss(this HtmlHelper htmlHelper, string cssPath)
        {
            if (htmlHelper.ViewContext.HttpContext.Items[HtmlHelperExtensions.CssPathKeyPrefix + cssPath] == null)
            {
                htmlHelper.ViewContext.HttpContext.Items[HtmlHelperExtensions.CssPathKeyPrefix + cssPath] = string.Empty;
                UrlHelper urlHelper = new UrlHelper(htmlHelper.ViewContext.RequestContext);
                htmlHelper.ViewContext.Writer.Write(HtmlHelperExtensions.GetCssTag(urlHelper.VersionCacheQueryString(cssPath)));
            }

            return MvcHtmlString.Empty;
        }

        private static string GetCssTag(string cssPath)
        {
            return "<link type='text/css' rel='stylesheet' href='" + cssPath + "' />";
        }

        /// <summary>
        /// Deferred and immediate modes share one key per raw path. A path required once in either
        /// mode is not emitted again in the same request.
        /// </summary>
        public static MvcHtmlString RequireScript(this HtmlHelper htmlHelper, string scriptPath, bool deferRenderingOfTag = true)
        {
            if (deferRenderingOfTag)
            {
                var urlHelper = new UrlHelper(htmlHelper.ViewContext.RequestContext);

                // if using as being deferred don't add it if already required w/o doing a lot of checks
                if (htmlHelper.ViewContext.HttpContext.Items[HtmlHelperExtensions.ScriptPathKeyPrefix + scriptPath] == null)
                {
                    string urlScriptPath = urlHelper.VersionCacheQueryString(scriptPath);

                    // Stores the versioned URL under the raw path. Later checks compare only
                    // against the raw path, so the same file with a different query string counts
                    // as a separate script.
                    htmlHelper.ViewContext.HttpContext.Items[HtmlHelperExtensions.ScriptPathKeyPrefix + scriptPath] = urlScriptPath;
                    AddToDeferList(htmlHelper, HtmlHelperExtensions.ScriptDeferKey, urlScriptPath);
                }

                return MvcHtmlString.Empty;
            }

            // Immediate mode: marks the path, then writes the script tag where the helper is
            // called.
            if (htmlHelper.ViewContext.HttpContext.Items[HtmlHelperExtensions.ScriptPathKeyPrefix + scriptPath] == null)
            {
                htmlHelper.ViewContext.HttpContext.Items[HtmlHelperExtensions.ScriptPathKeyPrefix + scriptPath] = string.Empty;
                UrlHelper urlHelper = new UrlHelper(htmlHelper.ViewContext.RequestContext);
                htmlHelper.ViewContext.Writer.Write(HtmlHelperExtensions.GetScriptTag(urlHelper.VersionCacheQueryString(scriptPath)));
            }

            return MvcHtmlString.Empty;
        }

        /// <summary>
        /// Blank paths are ignored. Otherwise the file's existence is cached under path + "_exists"
        /// with an absolute expiry, and the script is required only when the file is found.
        /// </summary>
        public static MvcHtmlString RequireScriptIfItExists(this HtmlHelper htmlHelper, string scriptPath, bool deferRenderingOfTag = true)
        {
            if (scriptPath.IsBlank())
            {
                return MvcHtmlString.Empty;
            }

            // A missing or non-bool cache entry counts as a miss and triggers a fresh check.
            if (!(HttpContext.Current.Cache[scriptPath + "_exists"] is bool fileExists))
            {
                var systemResourceFileProvider = DependencyLocator.Current.GetInstance<ISystemResourceFileProvider>();
                // Paths that the system resource provider recognises are checked through that
                // provider. All others are mapped to disk and checked with File.Exists.
                fileExists = systemResourceFileProvider.IsSystemResourcePath(scriptPath)
                    ? systemResourceFileProvider.FileExists(scriptPath)
                    : File.Exists(PathProvider.Current.MapPath(scriptPath));

                // Cache the result for only 1 minute so a developer does not need to restart the app if they add the file.
                HttpContext.Current.Cache.Add(
                    scriptPath + "_exists",
                    fileExists,
                    null,
                    DateTimeProvider.Current.Now.LocalDateTime.AddMinutes(1),
                    System.Web.Caching.Cache.NoSlidingExpiration,
                    System.Web.Caching.CacheItemPriority.Normal,
                    null);
            }

            if (!fileExists)
            {
                // The file doesn't exist so don't add it to the page.
                return MvcHtmlString.Empty;
            }

            // The file exists so include it in the rendered page.
            return RequireScript(htmlHelper, scriptPath, deferRenderingOfTag);
        }

        /// <summary>
        /// Creates the list in Items on first use. URLs stay in call order, and
        /// RenderDeferredScripts writes them in that order.
        /// </summary>
        private static void AddToDeferList(HtmlHelper htmlHelper, string key, string scriptPath)
        {
            var urlList = htmlHelper.ViewContext.HttpContext.Items[key] as List<string>;

            if (urlList == null)
            {
                urlList = new List<string>();
                htmlHelper.ViewContext.HttpContext.Items[key] = urlList;
            }

            // we want scripts on the bottom so that we always have jquery and such
            urlList.Add(scriptPath);
        }

        /// <summary>
        /// The cast throws InvalidCastException for views that are not BuildManagerCompiledView.
        /// Example: "~/Views/Home/Index.cshtml" becomes "views/home/index". Both Replace calls
        /// remove every occurrence, not just a suffix or prefix.
        /// </summary>
        public static string GetViewName(this HtmlHelper htmlHelper)
        {
            // assume mvc
            string viewPath = ((BuildManagerCompiledView)htmlHelper.ViewContext.View).ViewPath;

            return viewPath.ToLower().Replace(".cshtml", string.Empty).Replace("~/", string.Empty);
        }

        /// <summary>
        /// Asks all registered view engines with no master name. It is true only if one of them
        /// returns a view.
        /// </summary>
        public static bool ViewExists(this HtmlHelper htmlHelper, string name)
        {
            ControllerContext controllerContext = htmlHelper.ViewContext.Controller.ControllerContext;

            return ViewEngines.Engines.FindView(controllerContext, name, null).View != null;
        }

        public static MvcHtmlString Script(this HtmlHelper htmlHelper, Func<dynamic, System.Web.WebPages.HelperResult> template)
        {
            HtmlHelperExtensions.AddScript(htmlHelper, template);
            return MvcHtmlString.Empty;
        }

        public static MvcHtmlString Script(this HtmlHelper htmlHelper, MvcHtmlString htmlString)
        {
            HtmlHelperExtensions.AddScript(htmlHelper, htmlString);
            return MvcHtmlString.Empty;
        }

        /// <summary>
        /// Queues either a Razor template delegate or a ready string, in call order.
        /// RenderDeferredScripts tells the two apart by type.
        /// </summary>
        private static void AddScript(HtmlHelper htmlHelper, object template)
        {
            if (!htmlHelper.ViewContext.HttpContext.Items.Contains(HtmlHelperExtensions.ScriptStringKey))
            {
                htmlHelper.ViewContext.HttpContext.Items[HtmlHelperExtensions.ScriptStringKey] = new List<object>();
            }

            ((List<object>)htmlHelper.ViewContext.HttpContext.Items[HtmlHelperExtensions.ScriptStringKey]).Add(template);
        }

        /// <summary>
        /// Writes the queued script files first, then the inline scripts, so inline code can rely
        /// on those files. Anything queued after this call is not written.
        /// </summary>
        public static IHtmlString RenderDeferredScripts(this HtmlHelper htmlHelper)
        {
            var urlList = htmlHelper.ViewContext.HttpContext.Items[HtmlHelperExtensions.ScriptDeferKey] as List<string>;

            if (urlList != null)
            {
                foreach (var scriptPath in urlList)
                {
                    htmlHelper.ViewContext.Writer.Write(HtmlHelperExtensions.GetScriptTag(scriptPath));
                }
            }

            var templateList = htmlHelper.ViewContext.HttpContext.Items[HtmlHelperExtensions.ScriptStringKey] as List<object>;

            if (templateList != null)
            {
                foreach (var item in templateList)
                {
                    if (item is Func<dynamic, System.Web.WebPages.HelperResult> template)
                    {
                        // The template is invoked with null as its item argument.
                        htmlHelper.ViewContext.Writer.Write(template(null));
                    }

                    if (item is MvcHtmlString htmlString)
                    {
                        htmlHelper.ViewContext.Writer.Write(htmlString);
                    }
                }
            }

            return MvcHtmlString.Empty;
        }

        private static string GetScriptTag(string scriptPath)
        {
            return "<script type='text/javascript' src='" + scriptPath + "'></script>" + Environment.NewLine;
        }

        /// <summary>
        /// Builds a helper outside view rendering. Output goes to TextWriter.Null, so helpers that
        /// write directly, like RequireCss, produce nothing visible. Items-based queuing still
        /// works through the controller's HttpContext.
        /// </summary>
        public static HtmlHelper GetHtmlHelper(this Controller controller)
        {
            return new HtmlHelper(
                new ViewContext(
                    controller.ControllerContext,
                    new HtmlHelperExtensions.FakeView(),
                    controller.ViewData,
                    controller.TempData,
                    TextWriter.Null),
                new ViewPage());
        }

        /// <summary>
        /// Fills the View slot of the ViewContext. Rendering it throws InvalidOperationException.
        /// </summary>
        public class FakeView : IView
        {
            public void Render(ViewContext viewContext, TextWriter writer)
            {
                throw new InvalidOperationException();
            }
        }
    }
}
