/*
 * Decides whether the first segment of a category/product path names a catalog location for the
 * website serving the request, so that the route only matches real catalog URLs. Requests for the
 * api microsite, and first segments of api or admin, are refused at once. Otherwise the website id
 * is resolved from the referrer or host, and a yes/no answer is read through the cache manager,
 * keyed by website and lowercased segment. That answer comes from the configured catalog root and
 * its translations or, when no root is configured, from category URL segments and their
 * translations.
 */
namespace Jalnotec.WebFramework.Routing
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Web;
    using System.Web.Routing;

    using Jalnotec.Catalog.SystemSettings;
    using Jalnotec.Core.Interfaces.EnumTypes;
    using Jalnotec.Core.Interfaces.Plugins.Caching;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Repositories.Interfaces;

    public class CatalogValidUrlSegmentConstraint : ICatalogValidUrlSegmentConstraint
    {
        protected readonly IUnitOfWorkFactory UnitOfWorkFactory;
        protected readonly CatalogUrlSettings CatalogUrlSettings;
        protected readonly ICacheManager CacheManager;

        public CatalogValidUrlSegmentConstraint(IUnitOfWorkFactory unitOfWorkFactory, CatalogUrlSettings catalogUrlSettings, ICacheManager cacheManager)
        {
            this.UnitOfWorkFactory = unitOfWorkFactory;
            this.CatalogUrlSettings = catalogUrlSettings;
            this.CacheManager = cacheManager;
        }

        public bool Match(HttpContextBase httpContext, Route route, string parameterName, RouteValueDictionary values, RouteDirection routeDirection)
        {
            if (values["microsite"] != null && values["microsite"].ToString().EqualsIgnoreCase("api"))
            {
                return false;
            }

            var categoryProductPath = values["categoryProductPath"]?.ToString() ?? string.Empty;
            // Only the first segment counts, so for "shoes/running/p1" it is "shoes". A missing
            // route value becomes an empty path and so an empty segment.
            var urlSegment = categoryProductPath.Split(new[] {'/'})[0];

            if (urlSegment.EqualsIgnoreCase("api") || urlSegment.EqualsIgnoreCase("admin"))
            {
                return false;
            }

            var unitOfWork = this.UnitOfWorkFactory.GetUnitOfWork();

            var websiteId = unitOfWork.GetTypedRepository<IWebsiteRepository>().GetIdUsingReferrerOrHost(httpContext);
            // The key joins the website id and the lowercased segment, so each site keeps its own
            // answer and "Shoes" and "shoes" share one. The 30-second span is passed to the cache
            // manager along with the factory below.
            return this.CacheManager.Get("CatalogValidUrlSegmentConstraint_" + websiteId + urlSegment.ToLower(),
                () =>
                {
                    // When a root path is configured, only that root or one of its translations
                    // matches, and category data is not consulted.
                    if (!this.CatalogUrlSettings.CatalogRootPath.IsBlank())
                    {
                        return this.GetValidCatalogUrlRoots(unitOfWork).Any(root => urlSegment.EqualsIgnoreCase(root));
                    }

                    // An exact match on a translated category URL segment is enough here; the
                    // plain category check after it is limited to the current website.
                    if (unitOfWork.GetRepository<TranslationProperty>().GetTable().Any(tp => tp.ParentTable == "Category" && tp.Name == "UrlSegment" && tp.TranslatedValue == urlSegment))
                    {
                        return true;
                    }

                    return unitOfWork.GetRepository<Category>().GetTable().Any(o => o.UrlSegment == urlSegment && o.WebsiteId == websiteId);
                }, TimeSpan.FromSeconds(30));
        }

        private IEnumerable<string> GetValidCatalogUrlRoots(IUnitOfWork unitOfWork)
        {
            // The configured root comes first, then every non-empty label translation of
            // Catalog_UrlRoot. With root "catalog" and a translation "katalog", both are accepted,
            // ignoring case.
            var catalogUrlRoots = new List<string> {this.CatalogUrlSettings.CatalogRootPath};

            var translationSource = TranslationDictionarySource.Label.ToString();
            catalogUrlRoots.AddRange(unitOfWork.GetRepository<TranslationDictionary>().GetTable()
                .Where(td => td.Keyword == "Catalog_UrlRoot" && td.Source == translationSource && td.Translation != null && td.Translation != string.Empty)
                .Select(td => td.Translation));

            return catalogUrlRoots;
        }
    }
}
