/*
 * Route constraint that accepts a brand detail URL when brands are enabled, the microsite value is
 * not "api", and brandPath has one or two segments. The first segment must not be reserved and
 * must name a brand. With a brand root path configured, that segment must be a valid brand URL
 * root. Otherwise it is matched against translated or stored brand URL segments. The answer is
 * cached for 30 seconds per lowered first segment.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Routing;
using Jalnotec.WebFramework.Routing;
using Jalnotec.Data.Entities;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Plugins.Caching;
using Jalnotec.Core.Plugins.Catalog;
using Jalnotec.Catalog.SystemSettings;

namespace Jalnotec.Brands.Infrastructure
{
    public class BrandDetailConstraint : BrandConstraintBase, IBrandDetailConstraint, IDependency
    {
        protected readonly IUnitOfWorkFactory UnitOfWorkFactory;
        protected readonly ICacheManager CacheManager;
        protected readonly ICatalogPathBuilder CatalogPathBuilder;

        public BrandDetailConstraint(IUnitOfWorkFactory unitOfWorkFactory, CatalogUrlSettings catalogUrlSettings, ICatalogPathBuilder catalogPathBuilder, ICacheManager cacheManager)
            :base(catalogUrlSettings)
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

            // A missing brandPath becomes empty, which splits into one empty segment and passes
            // the length check, leaving the brand lookup to decide.
            string brandPath = values["brandPath"]?.ToString() ?? string.Empty;
            var urlSegments = brandPath.Split('/');

            //Brands with root path support have at most brandUrlRoot/brandUrlSegment
            //Brands with no root path support (legacy support) only need to have a brand url segment
            if (urlSegments.Length > 2)
            {
                return false;
            }

            // Only the first segment is examined; "brands/acme" splits into two segments and only
            // "brands" is looked up.
            string urlSegment = urlSegments[0];

            // Check for invalid reserved routes (ex. url/api - reserved)
            if (urlSegment.EqualsIgnoreCase("api") || urlSegment.EqualsIgnoreCase("admin"))
            {
                return false;
            }

            // Check if the urlRoot corresponds to an actual brand
            string cacheKey = $"{nameof(BrandDetailConstraint)}_{urlSegment.ToLower()}";
            return this.CacheManager.Get(cacheKey, 
                    () => 
                    {
                        IUnitOfWork unitOfWork = UnitOfWorkFactory.GetUnitOfWork();

                        // With a brand root path set, only the URL roots count and the database
                        // lookups below are skipped.
                        if (!this.CatalogUrlSettings.BrandRootPath.IsBlank())
                        {
                            return this.CatalogPathBuilder.GetValidBrandUrlRoots().Any(root => urlSegment.EqualsIgnoreCase(root));
                        }

                        // Legacy lookup: a translated UrlSegment of a Brand row matches first, and
                        // failing that the brand's own UrlSegment is checked.
                        if (unitOfWork.GetRepository<TranslationProperty>().GetTable().Any(tp => tp.ParentTable == "Brand" && tp.Name == "UrlSegment" && tp.TranslatedValue == urlSegment))
                        {
                            return true;
                        }

                        return unitOfWork.GetRepository<Brand>().GetTable().Any(o => o.UrlSegment == urlSegment);
                    }
                    , TimeSpan.FromSeconds(30));
        }
    }
}
