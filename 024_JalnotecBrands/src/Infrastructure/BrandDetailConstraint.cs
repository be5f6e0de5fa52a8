/*
 * Route constraint that decides whether a request's brandPath value can be a brand detail URL.
 * Cheap checks on settings and route values reject a request first. The remaining answer is keyed
 * by the lowercased first segment and cached for 30 seconds. The cache entry is filled from either
 * the configured brand roots or the brand tables.
 */
using System;
using System.Linq;
using Jalnotec.Brands.Services.Parameters;
using Jalnotec.Brands.Services.Results;
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Catalog.SystemSettings;
using Jalnotec.Common.Extensions;
using Jalnotec.Common.HttpUtilities;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Plugins.Caching;
using Jalnotec.Core.Plugins.Catalog;
using Jalnotec.Data.Entities;
using Jalnotec.WebFramework.Routing;
using System.Web;
using System.Web.Routing;

namespace Jalnotec.Brands.Infrastructure
{
    public class BrandDetailConstraint : BrandConstraintBase, IBrandDetailConstraint
    {
        protected readonly IUnitOfWorkFactory UnitOfWorkFactory;
        protected readonly ICacheManager CacheManager;
        protected readonly ICatalogPathBuilder CatalogPathBuilder;

        public BrandDetailConstraint(
            IUnitOfWorkFactory unitOfWorkFactory,
            CatalogUrlSettings catalogUrlSettings,
            ICatalogPathBuilder catalogPathBuilder,
            ICacheManager cacheManager)
            : base(catalogUrlSettings)
        {
            UnitOfWorkFactory = unitOfWorkFactory;
            CatalogPathBuilder = catalogPathBuilder;
            CacheManager = cacheManager;
        }

        public bool Match(
            HttpContextBase httpContext,
            Route route,
            string parameterName,
            RouteValueDictionary values,
            RouteDirection routeDirection)
        {
            // When BrandsEnabled is false, no path matches.
            if (!BrandsEnabled(httpContext))
            {
                return false;
            }

            // A microsite route value of "api" never matches.
            if (values["microsite"] != null && values["microsite"].ToString().EqualsIgnoreCase("api"))
            {
                return false;
            }

            // A missing brandPath becomes an empty string, giving one empty segment. At most two
            // segments pass, so "acme/shoes" continues but "a/b/c" fails.
            var parts = (values["brandPath"]?.ToString() ?? string.Empty).Split('/');
            if (parts.Length > 2)
            {
                return false;
            }

            // From here on only the first segment is checked, and "api" and "admin" are excluded
            // regardless of case.
            var urlSegment = parts[0];
            if (urlSegment.EqualsIgnoreCase("api") || urlSegment.EqualsIgnoreCase("admin"))
            {
                return false;
            }

            // The result is cached per lowercased segment for 30 seconds, so brand changes can
            // take up to that long to affect routing.
            return CacheManager.Get(
                $"BrandDetailConstraint_{urlSegment.ToLower()}",
                () =>
                {
                    var unitOfWork = UnitOfWorkFactory.GetUnitOfWork();

                    // When a brand root path is configured, the segment must be one of the valid
                    // brand roots, and the brand tables are not queried.
                    if (!CatalogUrlSettings.BrandRootPath.IsBlank())
                    {
                        return CatalogPathBuilder.GetValidBrandUrlRoots()
                            .Any(root => urlSegment.EqualsIgnoreCase(root));
                    }

                    // Without a root path, a brand's translated UrlSegment is checked first.
                    var brandTranslationPropertyFound = unitOfWork.GetRepository<TranslationProperty>()
                        .GetTable()
                        .Any(tp => tp.ParentTable == nameof(Brand) &&
                                   tp.Name == nameof(Brand.UrlSegment) &&
                                   tp.TranslatedValue == urlSegment);

                    if (brandTranslationPropertyFound)
                    {
                        return true;
                    }

                    // Falls back to the untranslated UrlSegment on the Brand table.
                    var brandFound = unitOfWork.GetRepository<Brand>()
                        .GetTable()
                        .Any(o => o.UrlSegment == urlSegment);

                    return brandFound;
                },
                TimeSpan.FromSeconds(30));
        }
    }
}
