/*
 * Checks that each storefront catalog and brands API address resolves to exactly one expected
 * controller action. An HttpConfiguration is built once: it sees only controllers in the catalog
 * and brands WebApi namespaces and maps their attribute routes with the site's
 * InheritanceDirectRouteProvider. Action turns a GET request into "Controller.Action" names, which
 * the tests compare with the expected value, or check for absence at the site root.
 */
namespace Jalnotec.Tests.Catalog
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net.Http;
    using System.Web.Http;
    using System.Web.Http.Controllers;
    using System.Web.Http.Dispatcher;
    using System.Web.Http.Routing;
    using Jalnotec.Catalog.WebApi.V1;
    using Jalnotec.Core.WebApi;
    using Xunit;

    /// <summary>
    /// The catalog's and brands' storefront API answers at its documented addresses, through the
    /// attribute routes that the site's start maps over the program's controllers.
    /// </summary>
    public class CatalogRoutesTests
    {
        /// <summary>The program's catalog and brands controllers (the admin's need the started site).</summary>
        private class CatalogControllers : DefaultHttpControllerTypeResolver
        {
            /// <summary>
            /// Keeps only controller types whose namespace starts with one of the two WebApi
            /// namespaces. All other controllers are never seen by the route mapping.
            /// </summary>
            public CatalogControllers()
                : base(o => IsControllerType(o) && (o.Namespace.StartsWith("Jalnotec.Catalog.WebApi") || o.Namespace.StartsWith("Jalnotec.Brands.WebApi")))
            {
            }

            /// <summary>
            /// The usual controller rules: a public, non-abstract class that implements
            /// IHttpController and whose name ends in "Controller". The route descriptor later
            /// drops that suffix, so "CategoriesV1Controller" shows as "CategoriesV1".
            /// </summary>
            private static bool IsControllerType(Type type) => type.IsClass && type.IsPublic && !type.IsAbstract && typeof(IHttpController).IsAssignableFrom(type) && type.Name.EndsWith("Controller");
        }

        /// <summary>
        /// Lazy builds the configuration once and shares it across every theory case.
        /// </summary>
        private static readonly Lazy<HttpConfiguration> Configuration = new Lazy<HttpConfiguration>(() =>
        {
            var config = new HttpConfiguration();
            config.Services.Replace(typeof(IHttpControllerTypeResolver), new CatalogControllers());
            config.MapHttpAttributeRoutes(new InheritanceDirectRouteProvider());
            // MapHttpAttributeRoutes only registers an initializer. EnsureInitialized runs it;
            // without this call the route collection would have no attribute routes.
            config.EnsureInitialized();
            return config;
        });

        private static string Action(HttpMethod method, string path)
        {
            // The attribute routes sit under one collection route. GetRouteData returns null when
            // nothing matches, and that case becomes an empty list.
            var routeData = Configuration.Value.Routes.GetRouteData(new HttpRequestMessage(method, "http://localhost/" + path));
            // Each matched sub-route lists its candidate actions in DataTokens["actions"]. These
            // are kept only if they support the method, and Distinct removes actions reached
            // through more than one sub-route.
            var actions = (routeData?.GetSubRoutes() ?? Enumerable.Empty<IHttpRouteData>())
                .SelectMany(o => (HttpActionDescriptor[])o.Route.DataTokens["actions"])
                .Where(o => o.SupportedHttpMethods.Contains(method))
                .Select(o => o.ControllerDescriptor.ControllerName + "." + o.ActionName)
                .Distinct()
                .ToList();
            // An unmatched path gives an empty string. Two matching actions give both names joined
            // by a comma, so a theory expecting one name fails.
            return string.Join(",", actions);
        }

        [Theory]
        [InlineData("api/v1/categories", "CategoriesV1.GetCollectionAsync")]
        [InlineData("api/v1/categories/8e1b7a4c-4b5f-4b7d-9d5c-0d3c6f3f0a11", "CategoriesV1.GetByIdAsync")]
        [InlineData("api/v1/catalogpages", "CategoriesV1.GetAsync")]
        [InlineData("api/v1/products", "ProductsV1.GetCollectionAsync")]
        [InlineData("api/v1/products/8e1b7a4c-4b5f-4b7d-9d5c-0d3c6f3f0a11/price", "ProductsV1.GetPriceAsync")]
        [InlineData("api/v1/products/8e1b7a4c-4b5f-4b7d-9d5c-0d3c6f3f0a11/availability", "ProductsV1.GetAvailabilityAsync")]
        [InlineData("api/v1/brands", "BrandsV1.GetCollectionAsync")]
        [InlineData("api/v1/brands/8e1b7a4c-4b5f-4b7d-9d5c-0d3c6f3f0a11/productlines", "BrandProductLinesV1.GetCollectionAsync")]
        [InlineData("api/v1/autocomplete", "AutocompleteV1.GetAsync")]
        [InlineData("api/v1/brands/8e1b7a4c-4b5f-4b7d-9d5c-0d3c6f3f0a11/products", "BrandProductsV1.GetAsync")]
        [InlineData("api/v1/brands/8e1b7a4c-4b5f-4b7d-9d5c-0d3c6f3f0a11/categories/8e1b7a4c-4b5f-4b7d-9d5c-0d3c6f3f0a12/products", "BrandCategoryProductsV1.GetAsync")]
        [InlineData("api/v1/brands/8e1b7a4c-4b5f-4b7d-9d5c-0d3c6f3f0a11/productlines/8e1b7a4c-4b5f-4b7d-9d5c-0d3c6f3f0a12/products", "BrandProductLineProductsV1.GetAsync")]
        public void StorefrontCatalogApi_AnswersBelowItsControllersPrefix(string path, string action)
        {
            // Equality holds only when exactly one action of the expected controller answers the
            // GET.
            Assert.Equal(action, Action(HttpMethod.Get, path));
        }

        [Fact]
        public void NoCatalogActionAnswersAtTheSitesRoot()
        {
            // Neither the empty root path nor a bare GUID path may reach any catalog or brands
            // action.
            Assert.DoesNotContain("V1.", Action(HttpMethod.Get, string.Empty));
            Assert.DoesNotContain("V1.", Action(HttpMethod.Get, "8e1b7a4c-4b5f-4b7d-9d5c-0d3c6f3f0a11"));
        }
    }
}
