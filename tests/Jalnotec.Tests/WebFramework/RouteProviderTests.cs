/*
 * Drives RouteProvider_Generic's route table with fake constraints and a fake GET request, and
 * checks which controller and action a path reaches. Every constraint is the same Constraint
 * class, whose Matches delegate refuses until a test replaces it. This lets a test turn routes on
 * one at a time and see which one wins. Routes rebuilds the whole table on every call, registering
 * the HTML-redirect route before the others. Resolve then reduces the result to
 * "controller/action", to "ignored" for a route that stops routing, or to "none" when nothing
 * matches.
 */
namespace Jalnotec.Tests.WebFramework
{
    using System;
    using System.Web;
    using System.Web.Routing;
    using Jalnotec.WebFramework.Mvc;
    using Jalnotec.WebFramework.Routing;
    using Xunit;

    public class RouteProviderTests
    {
        /// <summary>
        /// One class implements every constraint interface the provider takes, so any field below
        /// fits any constructor slot.
        /// </summary>
        private class Constraint : IContentUrlRouteConstraint, IHtmlRedirectRouteConstraint, IMicroSiteRouteConstraint, ICatalogValidUrlSegmentConstraint,
            IProductValidUrlSegmentConstraint, ISearchConstraint, IBrandDetailConstraint, IBrandCatalogConstraint, INullWebsiteRouteConstraint,
            ILowercaseRouteConstraint, IMaintenanceConstraint
        {
            /// <summary>
            /// This is a public field so that tests can swap it. It gets the route values and the
            /// constraint's parameter name, and by default it refuses.
            /// </summary>
            public Func<RouteValueDictionary, string, bool> Matches = (values, parameterName) => false;

            public bool Match(HttpContextBase httpContext, Route route, string parameterName, RouteValueDictionary values, RouteDirection routeDirection)
            {
                return this.Matches(values, parameterName);
            }
        }

        private class Request : HttpRequestBase
        {
            /// <summary>
            /// Path is given without the leading "~/", which the override below adds back.
            /// </summary>
            public string Path;
            public string Agent;

            /// <summary>
            /// Routing matches against this path plus PathInfo, and since PathInfo is empty the
            /// path is the whole URL.
            /// </summary>
            public override string AppRelativeCurrentExecutionFilePath => "~/" + this.Path;
            public override string PathInfo => string.Empty;
            /// <summary>
            /// The user agent is the only input that changes between the two catalog cases in the
            /// precedence test.
            /// </summary>
            public override string UserAgent => this.Agent;
            public override string HttpMethod => "GET";
        }

        /// <summary>
        /// Only Request is overridden, and any other member of HttpContextBase that routing touched
        /// would throw its default NotImplementedException.
        /// </summary>
        private class Context : HttpContextBase
        {
            private readonly Request request;

            public Context(string path, string userAgent)
            {
                this.request = new Request { Path = path, Agent = userAgent };
            }

            public override HttpRequestBase Request => this.request;
        }

        /// <summary>
        /// xUnit makes a new instance of the test class for each test, so constraint settings never
        /// carry from one test to the next.
        /// </summary>
        private readonly Constraint content = new Constraint(), redirect = new Constraint(), microSite = new Constraint(), catalog = new Constraint(),
            product = new Constraint(), search = new Constraint(), brandDetail = new Constraint(), brandCatalog = new Constraint(),
            nullWebsite = new Constraint(), lowercase = new Constraint(), maintenance = new Constraint();

        private RouteCollection Routes()
        {
            var routes = new RouteCollection();
            var provider = new RouteProvider_Generic(this.content, this.redirect, this.microSite, this.catalog, this.product, this.search, this.brandDetail,
                this.brandCatalog, this.nullWebsite, this.lowercase, this.maintenance);
            // The redirect route is registered first, which is why it wins once its constraint
            // accepts, ahead of every later route.
            provider.RegisterHtmlRedirectRoute(routes);
            provider.RegisterRoutes(routes);
            return routes;
        }

        private string Resolve(string path, string userAgent = "Mozilla/5.0")
        {
            // GetRouteData returns the first route in table order whose URL pattern and
            // constraints all match.
            var routeData = this.Routes().GetRouteData(new Context(path, userAgent));
            if (routeData == null)
            {
                return "none";
            }

            // StopRoutingHandler belongs to ignore routes, such as the static files in the first
            // test.
            return routeData.RouteHandler is StopRoutingHandler ? "ignored" : routeData.Values["controller"] + "/" + routeData.Values["action"];
        }

        [Fact]
        public void FixedPaths_ReachTheirControllers_InRegistrationOrder()
        {
            // Only the lowercase constraint accepts here, while every catch-all constraint still
            // refuses, so each path below can only reach a fixed route.
            this.lowercase.Matches = (values, name) => true;

            Assert.Equal("Content/GetByUrl", this.Resolve(string.Empty));
            Assert.Equal("Account/SignIn", this.Resolve("Account/SignIn"));
            Assert.Equal("Layout/Robots", this.Resolve("robots.txt"));
            // Any other root .txt name goes to CheckKey, and robots.txt has its own route ahead of
            // it.
            Assert.Equal("Layout/CheckKey", this.Resolve("abc123.txt"));
            Assert.Equal("RedirectTo/AdminSignInPage", this.Resolve("RedirectTo/AdminSignInPage"));
            // RedirectTo paths other than AdminSignInPage fall through to the general
            // RedirectTo/Index action.
            Assert.Equal("RedirectTo/Index", this.Resolve("RedirectTo/CartPage"));
            Assert.Equal("Shared/CssThemeBase", this.Resolve("Shared/CssThemeBase.css"));
            Assert.Equal("SystemResources/Index", this.Resolve("Images/a/b.png"));
            // A bare image at the root and anything under bundles are ignored, whereas an image
            // under Images/ reaches SystemResources.
            Assert.Equal("ignored", this.Resolve("photo.png"));
            Assert.Equal("ignored", this.Resolve("bundles/themes/site.css"));
        }

        [Fact]
        public void CatchAllRoutes_FollowTheirConstraints_InPrecedence()
        {
            // With every constraint refusing, an unknown path matches no route.
            Assert.Equal("none", this.Resolve("some/page"));

            // Each step turns on one more constraint, and the answer moves to a route that ranks
            // higher. This traces the precedence from brand detail up to the redirect route.
            this.brandDetail.Matches = (values, name) => true;
            Assert.Equal("Brand/Detail", this.Resolve("some/page"));
            // The catalog constraint receives the whole path under the categoryProductPath value.
            this.catalog.Matches = (values, name) => values["categoryProductPath"] as string == "some/page";
            Assert.Equal("Catalog/CategoryProduct", this.Resolve("some/page"));
            // A crawler's user agent sends the same path to the SEO catalog action instead.
            Assert.Equal("SeoCatalog/SeoCatalogProduct", this.Resolve("some/page", "Googlebot/2.1"));
            this.search.Matches = (values, name) => true;
            Assert.Equal("Catalog/Search", this.Resolve("some/page"));
            // The content constraint finds the page by the URL it is handed under its parameter's name.
            this.content.Matches = (values, name) => values[name] as string == "some/page";
            Assert.Equal("Content/GetByUrl", this.Resolve("some/page"));
            // Maintenance outranks the content page, and the null-website route outranks
            // maintenance.
            this.maintenance.Matches = (values, name) => true;
            Assert.Equal("Content/Maintenance", this.Resolve("some/page"));
            this.nullWebsite.Matches = (values, name) => true;
            Assert.Equal("NullWebsite/Index", this.Resolve("some/page"));
            this.redirect.Matches = (values, name) => true;
            Assert.Equal("Shared/Redirect", this.Resolve("some/page"));
        }

        [Fact]
        public void MicroSitePrefix_IsTakenOnlyWhereItsConstraintMatches()
        {
            this.content.Matches = (values, name) => true;
            // Accepts only the name canada, read under either casing of the key.
            this.microSite.Matches = (values, name) => (values["microsite"] ?? values["microSite"]) as string == "canada";

            // When the micro-site constraint accepts, the first segment becomes microsite and the
            // rest becomes url.
            var routeData = this.Routes().GetRouteData(new Context("canada/about-us", "Mozilla/5.0"));
            Assert.Equal("canada", routeData.Values["microsite"]);
            Assert.Equal("about-us", routeData.Values["url"]);

            // When it refuses, the route without the prefix takes the whole path as url and leaves
            // microsite unset.
            routeData = this.Routes().GetRouteData(new Context("other/about-us", "Mozilla/5.0"));
            Assert.Null(routeData.Values["microsite"]);
            Assert.Equal("other/about-us", routeData.Values["url"]);
        }
    }
}
