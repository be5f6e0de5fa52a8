/*
 * Acts as a route constraint that accepts a brand catalog URL only when brands are enabled for the
 * request's website and the first segment of "brandPath" is a known brand URL root. Match leaves
 * the settings check to the base class, then IsValid rejects the "api" microsite, paths with fewer
 * than three segments, and "api" or "admin" roots. Only then does it ask the catalog path builder
 * for the valid roots. That answer is cached for 30 seconds.
 */
namespace Jalnotec.Brands.Infrastructure
{
    using System;
    using System.Linq;
    using Jalnotec.Catalog.SystemSettings;
    using Jalnotec.Common.Dependencies;
    using Jalnotec.Common.Extensions;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.Exceptions;
    using Jalnotec.Core.Interfaces.Plugins.Caching;
    using Jalnotec.Core.Plugins.Catalog;
    using Jalnotec.Core.SystemSetting.Groups.Catalog;
    using Jalnotec.Data.Repositories.Interfaces;
    using Jalnotec.WebFramework.Routing;
    using System.Web;
    using System.Web.Routing;

    public class BrandCatalogConstraint : BrandConstraintBase, IBrandCatalogConstraint
    {
        protected readonly IUnitOfWorkFactory UnitOfWorkFactory;
        protected readonly ICacheManager CacheManager;
        protected readonly ICatalogPathBuilder CatalogPathBuilder;

        public BrandCatalogConstraint(
            IUnitOfWorkFactory unitOfWorkFactory, 
            CatalogUrlSettings catalogUrlSettings, 
            ICatalogPathBuilder catalogPathBuilder,
            ICacheManager cacheManager)
            : base(catalogUrlSettings)
        {
            this.UnitOfWorkFactory = unitOfWorkFactory;
            this.CacheManager = cacheManager;
            this.CatalogPathBuilder = catalogPathBuilder;
        }

        /// <summary>
        /// The &amp;&amp; short-circuits, so IsValid and its cache lookup run only after the
        /// website's brand setting is on; route, parameterName and routeDirection play no part in
        /// the result.
        /// </summary>
        public bool Match(HttpContextBase httpContext, Route route, string parameterName, RouteValueDictionary values, RouteDirection routeDirection) => this.BrandsEnabled(httpContext) && this.IsValid(values);

        private bool IsValid(RouteValueDictionary values)
        {
            if (values["microsite"] != null && values["microsite"].ToString().EqualsIgnoreCase("api"))
            {
                return false;
            }

            // For "shop/tools/acme" the segments are root "shop", category "tools", brand "acme";
            // a null brandPath becomes "" and splits to one segment, so it fails the length check;
            // segments past the third are ignored.
            string[] pathSegments = (values["brandPath"]?.ToString() ?? string.Empty).Split('/');
            if (pathSegments.Length < 3)
            {
                return false;
            }

            var brandUrlRoot = pathSegments[0];
            var category = pathSegments[1];
            var brand = pathSegments[2];

            if (brandUrlRoot.EqualsIgnoreCase("api") || brandUrlRoot.EqualsIgnoreCase("admin"))
            {
                return false;
            }

            // Only the root is lowercased in the key, so category and brand keep their case; the
            // cached value depends on the root alone.
            return this.CacheManager.Get(
                $"BrandCatalogConstraint_{brandUrlRoot.ToLower()}_{category}_{brand}",
                () => this.CatalogPathBuilder.GetValidBrandUrlRoots().Any(root => brandUrlRoot.EqualsIgnoreCase(root)),
                TimeSpan.FromSeconds(30));
        }
    }
}
