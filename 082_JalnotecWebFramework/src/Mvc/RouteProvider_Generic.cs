/*
 * Builds the site's ASP.NET MVC route table, where routes are tried in the order they are added
 * and the first match wins. The order of calls here therefore decides which controller handles a
 * path. RegisterHtmlRedirectRoute adds a constrained catch-all redirect. RegisterRoutes then adds
 * ignored static paths, system resources and a constrained null-website catch-all, and
 * AddWebsiteRoutes follows with maintenance, content, fixed controller paths, ignored file
 * extensions and, last, the catch-all search, catalog, product and brand routes. The MapRoute
 * helper registers each route twice, a microsite-prefixed copy first, and every method reads the
 * same injected constraints held in readonly fields.
 */
namespace Jalnotec.WebFramework.Mvc
{
    using System.Collections.Generic;
    using System.Web.Mvc;
    using System.Web.Routing;

    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.WebFramework.Routing;

    /// <summary>
    /// SiteStartup.RegisterRoutes resolves an IRouteProvider and calls RegisterHtmlRedirectRoute,
    /// then its own custom routes, then RegisterRoutes; both public methods are virtual so a
    /// subclass can replace or extend the routes.
    /// </summary>
    public class RouteProvider_Generic : IRouteProvider, IDependency
    {
        #region Constructors

        /// <summary>
        /// Each injected constraint is only stored here; the routes that use them are built later,
        /// when the register methods run.
        /// </summary>
        public RouteProvider_Generic(IContentUrlRouteConstraint contentUrlRouteConstraint, IHtmlRedirectRouteConstraint htmlRedirectRouteConstraint, IMicroSiteRouteConstraint microSiteRouteConstraint, ICatalogValidUrlSegmentConstraint catalogValidUrlSegmentConstraint, IProductValidUrlSegmentConstraint productValidUrlSegmentConstraint, ISearchConstraint searchConstraint, IBrandDetailConstraint brandDetailConstraint, IBrandCatalogConstraint brandCatalogConstraint, INullWebsiteRouteConstraint nullWebsiteRouteConstraint, ILowercaseRouteConstraint lowercaseRouteConstraint, IMaintenanceConstraint maintenanceConstraint)
        {
            this.ContentUrlRouteConstraint = contentUrlRouteConstraint;
            this.HtmlRedirectRouteConstraint = htmlRedirectRouteConstraint;
            this.CatalogValidUrlSegmentConstraint = catalogValidUrlSegmentConstraint;
            this.ProductValidUrlSegmentConstraint = productValidUrlSegmentConstraint;
            this.SearchConstraint = searchConstraint;
            this.BrandDetailConstraint = brandDetailConstraint;
            this.MicroSiteRouteConstraint = microSiteRouteConstraint;
            this.BrandCatalogConstraint = brandCatalogConstraint;
            this.NullWebsiteRouteConstraint = nullWebsiteRouteConstraint;
            this.LowercaseRouteConstraint = lowercaseRouteConstraint;
            this.MaintenanceConstraint = maintenanceConstraint;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Protected so subclasses overriding the register methods can reuse the same constraint
        /// instances in their own routes.
        /// </summary>
        protected readonly IContentUrlRouteConstraint ContentUrlRouteConstraint;
        
        protected readonly IHtmlRedirectRouteConstraint HtmlRedirectRouteConstraint;
        
        protected readonly ICatalogValidUrlSegmentConstraint CatalogValidUrlSegmentConstraint;
        
        protected readonly IProductValidUrlSegmentConstraint ProductValidUrlSegmentConstraint;
        
        protected readonly ISearchConstraint SearchConstraint;
        
        protected readonly IBrandDetailConstraint BrandDetailConstraint;
        
        protected readonly IMicroSiteRouteConstraint MicroSiteRouteConstraint;
        
        protected readonly IBrandCatalogConstraint BrandCatalogConstraint;
        
        protected readonly INullWebsiteRouteConstraint NullWebsiteRouteConstraint;

        protected readonly ILowercaseRouteConstraint LowercaseRouteConstraint;
        
        protected readonly IMaintenanceConstraint MaintenanceConstraint;
        
        #endregion

        #region Public Methods

        /// <summary>
        /// SiteStartup calls this before adding any other route, and its {*url} pattern matches
        /// every path, so the HtmlRedirectRouteConstraint alone decides whether a request goes to
        /// Shared.Redirect ahead of all later routes.
        /// </summary>
        public virtual void RegisterHtmlRedirectRoute(RouteCollection routes)
        {
            // Added ahead of the redirect catch-all so these two pages stop routing and are never
            // sent to the redirect action.
            routes.IgnoreRoute("simpleping.aspx");
            routes.IgnoreRoute("quickping.aspx");

            // An anonymous member written as just this.HtmlRedirectRouteConstraint takes the field
            // name as its key; because the value is an IRouteConstraint, routing calls its Match
            // instead of treating it as a regex.
            routes.MapRoute(
                name: "HtmlRedirects",
                url: "{*url}",
                defaults: new { controller = "Shared", action = "Redirect" },
                constraints: new { this.HtmlRedirectRouteConstraint });
        }

        /// <summary>
        /// These routes follow the HTML redirect and any custom routes added by SiteStartup, so
        /// they only see requests those did not claim.
        /// </summary>
        public virtual void RegisterRoutes(RouteCollection routes)
        {
            // Registered through the helper, so both Scripts/apiLoader.js and
            // {microSite}/Scripts/apiLoader.js reach Scripts.ApiLoader even though the path looks
            // like a static file.
            this.MapRoute(routes, null, "Scripts/apiLoader.js", new { controller = "Scripts", action = "ApiLoader" });
            // Ignore routes stop routing for matching paths so the request goes on to other
            // handlers; they matter because RouteExistingFiles is turned on below.
            routes.IgnoreRoute("OData/{*pathInfo}");
            routes.IgnoreRoute("Integration/{*pathInfo}");
            routes.IgnoreRoute("{resource}.axd/{*pathInfo}");
            routes.IgnoreRoute("Themes/{*pathInfo}");
            routes.IgnoreRoute("bundles/js/{*pathInfo}");
            routes.IgnoreRoute("bundles/css/{*pathInfo}");
            routes.IgnoreRoute("bundles/themes/{*pathInfo}");
            routes.IgnoreRoute("bundles/fileThemes/{*pathInfo}");

            // With this on, routing runs even for paths of files that exist on disk, so such files
            // bypass MVC only where an ignore route lets them through; the flag applies to the
            // whole collection at request time, not just to routes added after it.
            routes.RouteExistingFiles = true;

            // A string constraint is a regex that routing anchors and matches ignoring case, so
            // Images/logo.png and images/logo.png go to SystemResources.Index while
            // Imagesx/logo.png does not.
            routes.MapRoute(
               name: null,
               url: "{folder}/{*url}",
               defaults: new { controller = "SystemResources", action = "Index" },
               constraints: new { folder = "Excel|Images|ImportExport" });

            routes.MapRoute(
                name: null,
                url: "SystemResources/{*url}",
                defaults: new { controller = "SystemResources", action = "Index" });

            // Another catch-all decided only by its constraint; when it matches, the path goes to
            // NullWebsite.Index before any website route is tried.
            routes.MapRoute(
                name: "NullWebsiteRoute",
                url: "{*url}",
                defaults: new { controller = "NullWebsite", action = "Index" },
                constraints: new { this.NullWebsiteRouteConstraint });

            this.AddWebsiteRoutes(routes);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// A path is claimed by the earliest route whose pattern and constraints accept it, so
        /// maintenance comes before content, content before fixed paths, fixed paths before the
        /// extension ignores, and those before the catch-all catalog routes.
        /// </summary>
        private void AddWebsiteRoutes(RouteCollection routes)
        {
            routes.MapRoute(
                name: "BundlePaths",
                url: "BundlePaths",
                defaults: new { controller = "BundlePaths", action = "Index" });

            // Every constraint in the object must match. The microsite copy is added before the
            // plain maintenance route so a microsite path is matched with its first segment
            // captured as microsite.
            routes.MapRoute(
                name: "Maintenance_microsite",
                url: "{microsite}/{*url}",
                defaults: new { controller = "Content", action = "Maintenance" },
                constraints: new { this.MicroSiteRouteConstraint, this.MaintenanceConstraint });

            routes.MapRoute(
                name: "Maintenance",
                url: "{*url}",
                defaults: new { controller = "Content", action = "Maintenance" },
                constraints: new { this.MaintenanceConstraint });

            // Keyed as url, so the content constraint's Match receives parameterName "url"; any
            // path it accepts goes to Content.GetByUrl ahead of every fixed route below, even one
            // such as Account/SignIn.
            routes.MapRoute(
                name: "ContentRoute_microsite",
                url: "{microsite}/{*url}",
                defaults: new { controller = "Content", action = "GetByUrl" },
                constraints: new { url = this.ContentUrlRouteConstraint, this.MicroSiteRouteConstraint });

            routes.MapRoute(
               name: "ContentRoute",
               url: "{*url}",
               defaults: new { controller = "Content", action = "GetByUrl" },
               constraints: new { url = this.ContentUrlRouteConstraint });

            // Each helper call adds two routes; Account/{action}, for example, also yields
            // {microSite}/Account/{action}, and a bare Account falls back to the Index action.
            this.MapRoute(routes, null, "AfterImpersonate", new { controller = "Account", action = "AfterImpersonate" });
            this.MapRoute(routes, null, "Account/{action}", new { controller = "Account", action = "Index" });
            this.MapRoute(routes, null, "WebPageConverter/{action}", new { controller = "WebPageConverter", action = "Index" });
            this.MapRoute(routes, null, "ContactUs/{action}", new { controller = "ContactUs", action = "Index" });
            this.MapRoute(routes, null, "Email/{action}", new { controller = "Email", action = "Index" });
            this.MapRoute(routes, null, "Invoice/{action}", new { controller = "Invoice", action = "GetPdf" });

            this.MapRoute(routes, null, "Order/{action}", new { controller = "Order", action = "GetPdf" });
            this.MapRoute(routes, null, "List/{action}", new { controller = "List", action = "GetPdf" });
            // The product page's "Configure" link (/Configuration/Configure/{ERP number}) and the summary it leads to.
            this.MapRoute(routes, null, "Configuration/{action}/{id}", new { controller = "Configurator", action = "Configure", id = UrlParameter.Optional });

            // An empty URL matches the site root, so / is handed to Content.GetByUrl.
            this.MapRoute(routes, null, string.Empty, new { controller = "Content", action = "GetByUrl" });
            this.MapRoute(routes, null, "Error", new { controller = "Layout", action = "Error" });
            // The literal robots.txt comes before {key}.txt, so robots.txt goes to Robots and any
            // other single-segment name ending in .txt goes to CheckKey with key set to that name;
            // both routes also need the lowercase constraint to pass.
            this.MapRoute(routes, null, "robots.txt", new { controller = "Layout", action = "Robots" }, this.LowercaseRouteConstraint);
            this.MapRoute(routes, null, "{key}.txt", new { controller = "Layout", action = "CheckKey" }, this.LowercaseRouteConstraint);
            this.MapRoute(routes, null, "MobileCreditCard", new { controller = "MobileCreditCard", action = "Index" });
            this.MapRoute(routes, null, "sitemap{index}.xml", new { controller = "Layout", action = "SiteMap" });
            this.MapRoute(routes, null, "Layout/{action}", new { controller = "Layout" });
            this.MapRoute(routes, null, "Content/{action}/{id}", new { controller = "Content", action = "Index", id = UrlParameter.Optional });
            // The two literal RedirectTo paths come before RedirectTo/{pageType}, which would
            // otherwise capture them as a pageType.
            this.MapRoute(routes, null, "RedirectTo/SpireSignInPage", new { controller = "RedirectTo", action = "SpireSignInPage" });
            this.MapRoute(routes, null, "RedirectTo/AdminSignInPage", new { controller = "RedirectTo", action = "AdminSignInPage" });
            this.MapRoute(routes, null, "RedirectTo/{pageType}", new { controller = "RedirectTo", action = "Index" });
            this.MapRoute(routes, null, "RedirectTo/JsRedirect/{pageType}", new { controller = "RedirectTo", action = "JsRedirect" });
            // Must precede Shared/{action}/{id}, which would otherwise take
            // Shared/CssThemeBase.css with the action CssThemeBase.css.
            this.MapRoute(routes, null, "Shared/CssThemeBase.css", new { controller = "Shared", action = "CssThemeBase" });
            this.MapRoute(routes, null, "Shared/{action}/{id}", new { controller = "Shared", action = "Index", id = UrlParameter.Optional });
            this.MapRoute(routes, null, "Diagnostics/{action}/{id}", new { controller = "Diagnostics", action = "Index", id = UrlParameter.Optional });
            this.MapRoute(routes, null, "Experiments/{action}/{id}", new { controller = "Experiments", action = "Index", id = UrlParameter.Optional });
            this.MapRoute(routes, null, "PartialViews/{alias}", new { controller = "PartialView", action = "Index" });
            this.MapRoute(routes, null, "Theme/{action}", new { controller = "Theme", action = "Index" });
            this.MapRoute(routes, null, "FrontEndResources/{*path}", new { controller = "FrontEndResource", action = "Get" });
            this.MapRoute(routes, null, "UserFiles/{*path}", new { controller = "UserFiles", action = "Get" });

            // These ignore any path ending in one of these extensions or containing it followed by
            // a slash, such as a/b.JPG or x.php/y, so routing stops before the catch-all catalog
            // routes. Routes above that name such files, like robots.txt and sitemap1.xml, are
            // matched first and still work.
            routes.IgnoreRoute("{*allhtml}", new { allhtml = @".*\.html(/.*)?" });
            routes.IgnoreRoute("{*allhtm}", new { allhtm = @".*\.htm(/.*)?" });
            routes.IgnoreRoute("{*alljpg}", new { alljpg = @".*\.jpg(/.*)?" });
            routes.IgnoreRoute("{*allpng}", new { allpng = @".*\.png(/.*)?" });
            routes.IgnoreRoute("{*allphp}", new { allphp = @".*\.php(/.*)?" });
            routes.IgnoreRoute("{*allgif}", new { allgif = @".*\.gif(/.*)?" });
            routes.IgnoreRoute("{*allpdf}", new { allpdf = @".*\.pdf(/.*)?" });
            routes.IgnoreRoute("{*alljpeg}", new { alljpeg = @".*\.jpeg(/.*)?" });
            routes.IgnoreRoute("{*allini}", new { allini = @".*\.ini(/.*)?" });
            routes.IgnoreRoute("{*allxml}", new { allxml = @".*\.xml(/.*)?" });
            routes.IgnoreRoute("{*alltxt}", new { alltxt = @".*\.txt(/.*)?" });
            routes.IgnoreRoute("{*allaspx}", new { allaspx = @".*\.aspx(/.*)?" });

            // The catch-alls from here on match any path, so each one is decided by its constraint
            // alone, in this order; a path accepted by the search constraint never reaches the
            // catalog routes.
            this.MapRoute(
                routes,
                name: "Search",
                url: "{*searchPath}",
                defaults: new { controller = "Catalog", action = "Search" },
                constraint: this.SearchConstraint);

            // Crawler copies come before their plain twins with the same segment constraint: a
            // valid catalog path requested with a crawler user agent goes to
            // SeoCatalog.SeoCatalogProduct, and any other agent falls through to
            // Catalog.CategoryProduct. The crawler constraint is created here rather than
            // injected.
            this.MapRoute(
                routes,
                name: "SeoCatalog",
                url: "{*categoryProductPath}",
                defaults: new { controller = "SeoCatalog", action = "SeoCatalogProduct" },
                constraint: new CombinedRouteContraint(new List<IRouteConstraint> { new SearchCrawlerRouteConstraint(), this.CatalogValidUrlSegmentConstraint }));

            this.MapRoute(
                routes,
                name: "Catalog",
                url: "{*categoryProductPath}",
                defaults: new { controller = "Catalog", action = "CategoryProduct" },
                constraint: this.CatalogValidUrlSegmentConstraint);

            this.MapRoute(
                routes,
                name: "SeoProductCanonical",
                url: "{*categoryProductPath}",
                defaults: new { controller = "SeoCatalog", action = "SeoCatalogProduct" },
                constraint: new CombinedRouteContraint(new List<IRouteConstraint> { new SearchCrawlerRouteConstraint(), this.ProductValidUrlSegmentConstraint }));

            this.MapRoute(
                routes,
                name: "ProductCanonical",
                url: "{*categoryProductPath}",
                defaults: new { controller = "Catalog", action = "CategoryProduct" },
                constraint: this.ProductValidUrlSegmentConstraint);

            this.MapRoute(
                routes,
                name: "BrandCanonical",
                url: "{*brandPath}",
                defaults: new { controller = "Brand", action = "Detail" },
                constraint: this.BrandDetailConstraint);

            this.MapRoute(
                routes,
                name: "Brand",
                url: "{*brandPath}",
                defaults: new { controller = "Catalog", action = "CategoryProduct" },
                constraint: this.BrandCatalogConstraint); // Brand Z-A needs to be checked after Brand Detail.  
        }

        /// <summary>
        /// Adds the microsite copy before the plain route, so a path whose first segment passes the
        /// microsite constraint binds it as microSite instead of reading it as part of url. For
        /// example, name "Search" with url "{*searchPath}" gives SearchMicroSite at
        /// {microSite}/{*searchPath}, then Search at {*searchPath}; the suffix keeps the names
        /// apart, since a duplicate route name throws.
        /// </summary>
        public void MapRoute(RouteCollection routes, string name, string url, object defaults, IRouteConstraint constraint = null)
        {
            string microSiteUrl = "{microSite}/" + url;
            // Unnamed routes stay unnamed: a null or empty name gives an empty microsite name,
            // which RouteCollection treats as no name, so any number of unnamed routes can be
            // added.
            string microSiteName = !string.IsNullOrEmpty(name) ? name + "MicroSite" : string.Empty;

            if (constraint == null)
            {
                routes.MapRoute(
                    microSiteName,
                    microSiteUrl,
                    defaults,
                    new { this.MicroSiteRouteConstraint });

                routes.MapRoute(
                    name,
                    url,
                    defaults);

                return;
            }

            // The microsite constraint and the caller's constraint go in as one
            // CombinedRouteContraint under the key combinedConstraint.
            var microSiteConstraints = new
            {
                combinedConstraint = new CombinedRouteContraint(new List<IRouteConstraint> { this.MicroSiteRouteConstraint, constraint })
            };

            routes.MapRoute(
                microSiteName,
                microSiteUrl,
                defaults,
                microSiteConstraints);

            routes.MapRoute(
                name,
                url,
                defaults,
                new { constraint });
        }

        #endregion
    }
}
