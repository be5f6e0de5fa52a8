/*
 * Acts as a route constraint that decides whether the first segment of the "categoryProductPath"
 * route value can start a catalog (category) URL. Requests under an "api" microsite, and first
 * segments of "api" or "admin", are rejected before any lookup. Otherwise the request's website id
 * is resolved, and a per-website, per-segment answer is cached for 30 seconds. When a catalog root
 * path setting is present, the segment must equal that root or one of its translations. Otherwise
 * it matches a translated category URL segment or a category URL segment on that website.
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
    using Jalnotec.Data.Repositories.Interfaces;
    using Jalnotec.WebFramework.Routing;
    using Microsoft.AspNetCore.Http;
    using Microsoft.AspNetCore.Routing;

    public class CatalogValidUrlSegmentConstraint : ICatalogValidUrlSegmentConstraint, IDependency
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

        public bool Match(HttpContext httpContext, IRouter route, string parameterName, RouteValueDictionary values, RouteDirection routeDirection)
        {
            // This check comes first, so API microsite requests never reach the repository or
            // cache calls below.
            if (values["microsite"] != null && values["microsite"].ToString().EqualsIgnoreCase("api"))
            {
                return false;
            }

            var categoryProductPath = values["categoryProductPath"]?.ToString() ?? string.Empty;
            // Split always returns at least one element, so index 0 exists even for an empty path:
            // "tools/hammers" gives "tools", and a missing value gives "".
            var urlSegment = categoryProductPath.Split('/')[0];

            if (urlSegment.EqualsIgnoreCase("api") || urlSegment.EqualsIgnoreCase("admin"))
            {
                return false;
            }

            // This unit of work is captured by the cache lambda below and is only queried there on
            // a cache miss.
            var unitOfWork = this.UnitOfWorkFactory.GetUnitOfWork();

            // The website id goes into the cache key, so the same segment is cached separately for
            // each website.
            var websiteId = unitOfWork.GetTypedRepository<IWebsiteRepository>().GetIdByDomain(httpContext.GetUrlForLookingUpWebsite());

            // The key lowercases the segment, so "Tools" and "tools" share one entry. The result
            // computed for whichever casing arrives first is reused for the other casings until
            // the 30-second entry expires.
            return this.CacheManager.Get($"CatalogValidUrlSegmentConstraint_{websiteId}{urlSegment.ToLower()}", () =>
                    {
                        // When a root path is configured, only the configured or translated roots
                        // match, and the category tables are not consulted at all.
                        if (!this.CatalogUrlSettings.CatalogRootPath.IsBlank())
                        {
                            var validCatalogUrlRoots = this.GetValidCatalogUrlRoots(unitOfWork);

                            return validCatalogUrlRoots.Any(root => urlSegment.EqualsIgnoreCase(root));
                        }

                        // if there is a category in the table which has a Seo URL that matches path what is on url, then use this as a valid URL for lookup.
                        if (unitOfWork.GetRepository<TranslationProperty>().GetTable().Any(tp => tp.ParentTable == "Category" && tp.Name == "UrlSegment" && tp.TranslatedValue == urlSegment))
                        {
                            return true;
                        }

                        // This is the fallback when no translation matches. It requires both the
                        // exact segment and the current website id.
                        return unitOfWork.GetRepository<Category>().GetTable().Any(o => o.UrlSegment == urlSegment && o.WebsiteId == websiteId);
                    }, TimeSpan.FromSeconds(30));
        }

        /// <summary>
        /// Returns the configured root first, followed by every non-empty "Catalog_UrlRoot"
        /// translation whose source is the Type source. Duplicates are harmless because callers
        /// only test with Any.
        /// </summary>
        private IEnumerable<string> GetValidCatalogUrlRoots(IUnitOfWork unitOfWork)
        {
            // you still must respect the setting before translation
            var validCatalogUrlRoots = new List<string> { this.CatalogUrlSettings.CatalogRootPath };

            // The Source column is compared as a string, so the enum value is converted to its
            // name before it goes into the query.
            var translationTypeDictionarySource = TranslationDictionarySource.Type.ToString();

            validCatalogUrlRoots.AddRange(
                unitOfWork.GetRepository<TranslationDictionary>().GetTable()
                    .Where(td => td.Keyword == "Catalog_UrlRoot"
                                 && td.Source == translationTypeDictionarySource
                                 && td.Translation != null
                                 && td.Translation != string.Empty)
                    .Select(td => td.Translation));

            return validCatalogUrlRoots;
        }
    }
}
