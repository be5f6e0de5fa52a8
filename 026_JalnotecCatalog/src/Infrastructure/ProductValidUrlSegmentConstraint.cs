/*
 * Acts as a route constraint that decides whether the first segment of the "categoryProductPath"
 * route value can start a product URL. It has the same early rejections as the catalog constraint:
 * an "api" microsite, or a first segment of "api" or "admin". Answers are cached for 30 seconds
 * per lowercased segment only, with no website id in the key. When a product root path setting is
 * present, the segment must equal that root or a translated root. Otherwise it matches a
 * translated product URL segment or any product's URL segment.
 */
namespace Jalnotec.Catalog.Infrastructure
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Jalnotec.Catalog.SystemSettings;
    using Jalnotec.Common.Extensions;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.EnumTypes;
    using Jalnotec.Core.Interfaces.Plugins.Caching;
    using Jalnotec.Data.Entities;
    using Jalnotec.WebFramework.Routing;
    using Microsoft.AspNetCore.Http;
    using Microsoft.AspNetCore.Routing;

    public class ProductValidUrlSegmentConstraint : IProductValidUrlSegmentConstraint, IDependency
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

        public bool Match(HttpContext httpContext, IRouter route, string parameterName, RouteValueDictionary values, RouteDirection routeDirection)
        {
            if (values["microsite"] != null && values["microsite"].ToString().EqualsIgnoreCase("api"))
            {
                return false;
            }

            var categoryProductPath = values["categoryProductPath"]?.ToString() ?? string.Empty;
            // For example, "drills/abc-123" gives "drills". An empty or missing value gives "",
            // which still goes through the lookups below.
            var urlSegment = categoryProductPath.Split('/')[0];

            if (urlSegment.EqualsIgnoreCase("api") || urlSegment.EqualsIgnoreCase("admin"))
            {
                return false;
            }

            // The key has no website id, so one answer per segment is shared across all websites
            // for 30 seconds. As with casing, the first computed result is reused for other
            // casings of the same segment.
            return this.CacheManager.Get(
                $"ProductValidUrlSegmentConstraint_{urlSegment.ToLower()}",
                () =>
                    {
                        // The unit of work is obtained inside the lambda, so no repository is
                        // touched when the answer is already cached.
                        var unitOfWork = this.UnitOfWorkFactory.GetUnitOfWork();

                        // With a product root path configured, the product tables are skipped and
                        // only the root or its translations can match.
                        if (!this.CatalogUrlSettings.ProductRootPath.IsBlank())
                        {
                            var validProductUrlRoots = this.GetValidProductUrlRoots(unitOfWork);

                            return validProductUrlRoots.Any(root => urlSegment.EqualsIgnoreCase(root));
                        }

                        // if there is a product in the table which has a Seo URL that matches path what is on url, then use this as a valid URL for lookup.
                        if (unitOfWork.GetRepository<TranslationProperty>().GetTable().Any(tp => tp.ParentTable == "Product" && tp.Name == "UrlSegment" && tp.TranslatedValue == urlSegment))
                        {
                            return true;
                        }

                        // This fallback is not restricted by website, so a URL segment belonging
                        // to any product matches.
                        return unitOfWork.GetRepository<Product>().GetTable().Any(o => o.UrlSegment == urlSegment);
                    }, TimeSpan.FromSeconds(30));
        }


        /// <summary>
        /// Builds the configured product root plus every non-empty "Product_UrlRoot" translation
        /// from the Type source. It is only called when the setting is non-blank, so the first
        /// entry is never blank.
        /// </summary>
        private IEnumerable<string> GetValidProductUrlRoots(IUnitOfWork unitOfWork)
        {
            // Check if there are translations to use for the root.
            var validProductUrlRoots = new List<string> { this.CatalogUrlSettings.ProductRootPath };

            var translationTypeDictionarySource = TranslationDictionarySource.Type.ToString();

            validProductUrlRoots.AddRange(
                unitOfWork.GetRepository<TranslationDictionary>().GetTable()
                    .Where(td => td.Keyword == "Product_UrlRoot"
                                 && td.Source == translationTypeDictionarySource
                                 && td.Translation != null
                                 && td.Translation != string.Empty)
                    .Select(td => td.Translation));

            return validProductUrlRoots;
        }
    }
}
