/*
 * Decides whether the first segment of a category/product path names a product location, so that
 * the route only matches product URLs. The api microsite and first segments of api or admin are
 * refused. Otherwise a yes/no answer is read through the cache manager, keyed by the lowercased
 * segment alone. That answer comes from the configured product root and its translations or, when
 * no root is configured, from product URL segments and their translations.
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

    public class ProductValidUrlSegmentConstraint : IProductValidUrlSegmentConstraint
    {
        protected readonly IUnitOfWorkFactory UnitOfWorkFactory;
        protected readonly CatalogUrlSettings CatalogUrlSettings;
        protected readonly ICacheManager CacheManager;

        public ProductValidUrlSegmentConstraint(IUnitOfWorkFactory unitOfWorkFactory, CatalogUrlSettings catalogUrlSettings, ICacheManager cacheManager)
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
            // For "boots/b-100" the segment is "boots". A missing path gives an empty segment.
            var urlSegment = categoryProductPath.Split(new[] { '/' })[0];

            if (urlSegment.EqualsIgnoreCase("api") || urlSegment.EqualsIgnoreCase("admin"))
            {
                return false;
            }

            // Unlike the category check, the key carries no website id, so all websites share one
            // answer. The unit of work is only obtained when the factory runs.
            return this.CacheManager.Get("ProductValidUrlSegmentConstraint_" + urlSegment.ToLower(),
                () =>
                {
                    var unitOfWork = this.UnitOfWorkFactory.GetUnitOfWork();

                    if (!this.CatalogUrlSettings.ProductRootPath.IsBlank())
                    {
                        return this.GetValidProductUrlRoots(unitOfWork).Any(root => urlSegment.EqualsIgnoreCase(root));
                    }

                    // An exact match on a translated product URL segment is enough. Failing that,
                    // any product with that UrlSegment counts, with no website filter.
                    if (unitOfWork.GetRepository<TranslationProperty>().GetTable().Any(tp => tp.ParentTable == "Product" && tp.Name == "UrlSegment" && tp.TranslatedValue == urlSegment))
                    {
                        return true;
                    }

                    return unitOfWork.GetRepository<Data.Entities.Product>().GetTable().Any(o => o.UrlSegment == urlSegment);
                }, TimeSpan.FromSeconds(30));
        }

        private IEnumerable<string> GetValidProductUrlRoots(IUnitOfWork unitOfWork)
        {
            // The valid roots are ProductRootPath plus every non-empty label translation of
            // Product_UrlRoot, compared by the caller ignoring case. With root "product" and
            // translation "produkt", either one is accepted.
            var productUrlRoots = new List<string> { this.CatalogUrlSettings.ProductRootPath };

            var translationSource = TranslationDictionarySource.Label.ToString();
            productUrlRoots.AddRange(unitOfWork.GetRepository<TranslationDictionary>().GetTable()
                .Where(td => td.Keyword == "Product_UrlRoot" && td.Source == translationSource && td.Translation != null && td.Translation != string.Empty)
                .Select(td => td.Translation));

            return productUrlRoots;
        }
    }
}
