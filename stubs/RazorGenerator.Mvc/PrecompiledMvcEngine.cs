// Stand-in for RazorGenerator.Mvc (not served): a view engine that finds a precompiled view class by the
// virtual path in its PageVirtualPathAttribute, under a base path, and renders it.
namespace RazorGenerator.Mvc
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Web;
    using System.Web.Mvc;
    using System.Web.WebPages;

    public class PrecompiledMvcEngine : VirtualPathProviderViewEngine
    {
        private readonly IDictionary<string, Type> views;

        /// <param name="baseVirtualPath">Put in front of each view's own path: "~/SystemResources/" makes
        /// "~/Views/Shared/_Zone.cshtml" answer at "~/SystemResources/Views/Shared/_Zone.cshtml".</param>
        public PrecompiledMvcEngine(Assembly assembly, string baseVirtualPath)
        {
            this.views = assembly.GetTypes()
                .Where(o => typeof(WebPageRenderingBase).IsAssignableFrom(o) && !o.IsAbstract)
                .Select(o => new { Type = o, Attribute = o.GetCustomAttribute<PageVirtualPathAttribute>() })
                .Where(o => o.Attribute != null)
                .GroupBy(o => Normalize(CombineVirtualPaths(baseVirtualPath, o.Attribute.VirtualPath)), StringComparer.OrdinalIgnoreCase)
                .ToDictionary(o => o.Key, o => o.First().Type, StringComparer.OrdinalIgnoreCase);

            this.ViewLocationFormats = this.PartialViewLocationFormats = new[] { "~/Views/{1}/{0}.cshtml", "~/Views/Shared/{0}.cshtml" };
            this.AreaViewLocationFormats = this.AreaPartialViewLocationFormats = new[] { "~/Areas/{2}/Views/{1}/{0}.cshtml", "~/Areas/{2}/Views/Shared/{0}.cshtml" };
            this.MasterLocationFormats = this.ViewLocationFormats;
            this.AreaMasterLocationFormats = this.AreaViewLocationFormats;
            this.FileExtensions = new[] { "cshtml" };

            // MVC's view location cache keys a found path by the engine's type, not its instance: two
            // engines over other base paths would take each other's paths. The lookup is a dictionary's.
            this.ViewLocationCache = DefaultViewLocationCache.Null;
        }

        protected override bool FileExists(ControllerContext controllerContext, string virtualPath)
        {
            return this.views.ContainsKey(Normalize(virtualPath));
        }

        protected override IView CreatePartialView(ControllerContext controllerContext, string partialPath)
        {
            return new PrecompiledMvcView(this.views[Normalize(partialPath)], null, false);
        }

        protected override IView CreateView(ControllerContext controllerContext, string viewPath, string masterPath)
        {
            return new PrecompiledMvcView(this.views[Normalize(viewPath)], masterPath, true);
        }

        private static string CombineVirtualPaths(string baseVirtualPath, string virtualPath)
        {
            return baseVirtualPath.TrimEnd('/') + "/" + virtualPath.TrimStart('~', '/');
        }

        /// <summary>"/x/y" and "~/x/y" are the same path.</summary>
        private static string Normalize(string virtualPath)
        {
            return "~/" + virtualPath.TrimStart('~', '/');
        }
    }

    /// <summary>Renders a precompiled view: a new instance of its class for each rendering.</summary>
    public class PrecompiledMvcView : IView
    {
        private readonly Type type;
        private readonly string masterPath;
        private readonly bool runViewStartPages;

        /// <param name="runViewStartPages">A view runs the _ViewStart pages of its folder and those above it, as MVC's
        /// Razor views do; a partial view runs none.</param>
        public PrecompiledMvcView(Type type, string masterPath, bool runViewStartPages)
        {
            this.type = type;
            this.masterPath = masterPath;
            this.runViewStartPages = runViewStartPages;
        }

        public void Render(ViewContext viewContext, TextWriter writer)
        {
            var page = (WebViewPage)Activator.CreateInstance(this.type);
            page.VirtualPath = page.GetType().GetCustomAttribute<PageVirtualPathAttribute>().VirtualPath;
            page.ViewContext = viewContext;
            page.ViewData = viewContext.ViewData;
            page.InitHelpers();
            if (!string.IsNullOrEmpty(this.masterPath))
            {
                page.Layout = this.masterPath;
            }

            var startPage = this.runViewStartPages ? StartPage.GetStartPage(page, "_ViewStart", new[] { "cshtml" }) : null;
            page.ExecutePageHierarchy(new WebPageContext(viewContext.HttpContext, page, viewContext.ViewData.Model), writer, startPage);
        }
    }
}
