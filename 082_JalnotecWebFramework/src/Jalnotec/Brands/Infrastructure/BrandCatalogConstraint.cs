/*
 * Route constraint that accepts a brand catalog URL only when several checks pass. Brands must be
 * enabled for the site, the microsite value must not be "api", and brandPath must have at least
 * three slash-separated segments. The first segment must not be reserved and must equal a valid
 * brand URL root. The root check is cached for 30 seconds per root, brand and product combination.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Routing;
using Jalnotec.WebFramework.Routing;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Plugins.Caching;
using Jalnotec.Core.Plugins.Catalog;
using Jalnotec.Catalog.SystemSettings;

namespace Jalnotec.Brands.Infrastructure
{
    public class BrandCatalogConstraint : BrandConstraintBase, IBrandCatalogConstraint, IDependency
    {
        protected readonly IUnitOfWorkFactory UnitOfWorkFactory;
        protected readonly ICacheManager CacheManager;
        protected readonly ICatalogPathBuilder CatalogPathBuilder;

        public BrandCatalogConstraint(IUnitOfWorkFactory unitOfWorkFactory, CatalogUrlSettings catalogUrlSettings, ICatalogPathBuilder catalogPathBuilder, ICacheManager cacheManager)
            : base(catalogUrlSettings)
        {
            this.UnitOfWorkFactory = unitOfWorkFactory;
            this.CacheManager = cacheManager;
            this.CatalogPathBuilder = catalogPathBuilder;
        }

        public bool Match(HttpContextBase httpContext, Route route, string parameterName, RouteValueDictionary values, RouteDirection routeDirection)
        {
            if (!this.BrandsEnabled(httpContext))
            {
                return false;
            }

            if (values["microsite"] != null && values["microsite"].ToString().EqualsIgnoreCase("api"))
            {
                return false;
            }

            // A missing brandPath becomes empty, which splits into one segment and fails the
            // length check; "brands/acme/widget" gives three segments, "brands/acme" is rejected.
            string brandPath = values["brandPath"]?.ToString() ?? string.Empty;
            var urlSegments = brandPath.Split('/');

            // Must have at least brandUrlRoot/brandUrlSegment/productUrlSegment
            if (urlSegments.Length < 3)
            {
                return false;
            }

            // Segments after the third are ignored.
            string brandUrlRoot = urlSegments[0];
            string brandUrlSegment = urlSegments[1];
            string productUrlSegment = urlSegments[2];

            // Check for invalid reserved routes (ex. url/api - reserved)
            if (brandUrlRoot.EqualsIgnoreCase("api") || brandUrlRoot.EqualsIgnoreCase("admin"))
            {
                return false;
            }

            // Check if the urlRoot corresponds to an actual brand
            string cacheKey = $"{nameof(BrandCatalogConstraint)}_{brandUrlRoot.ToLower()}_{brandUrlSegment}_{productUrlSegment}";
            // The root is compared case-insensitively against each valid root.
            return this.CacheManager.Get(cacheKey, () => this.CatalogPathBuilder.GetValidBrandUrlRoots().Any(root => brandUrlRoot.EqualsIgnoreCase(root)), TimeSpan.FromSeconds(30));
        }
    }
}
