/*
 * Works out which category ids of the current website are absent from the allowed set, and stores
 * them as DisallowedCategories for FormCategoryExcludeFilter. The list is cached for fifteen
 * minutes under a key made from the website id and the ship-to id. Each ship-to therefore gets its
 * own entry, and repeated searches skip both product-search calls until the entry expires.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Plugins.Caching;
using Jalnotec.Core.Interfaces.Plugins.Catalog;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Search;
using Jalnotec.Search.Shared.DocumentTypes.Category.Query.Pipelines.Parameters;
using Jalnotec.Search.Shared.DocumentTypes.Category.Query.Pipelines.Results;

namespace Jalnotec.Search.Shared.DocumentTypes.Category.Query.Pipelines.Pipes.RunCategorySearch
{
    /// <summary>
    /// Form the category exclude list.
    /// </summary>
    public sealed class FormCategoryExcludeList : IPipe<RunCategorySearchParameter, RunCategorySearchResult>
    {
        /// <summary>
        /// Key prefix; the website id and the optional ship-to id are appended to it with no
        /// separator.
        /// </summary>
        public const string CategorySearchDisallowedCategoriesKey = "CategorySearchDisallowedCategories";

        private readonly ICatalogCacheKeyProvider _catalogCacheKeyProvider;
        private readonly ICacheManager _cacheManager;
        private readonly IProductSearchProvider _productSearchProvider;

        public FormCategoryExcludeList(
            ICatalogCacheKeyProvider catalogCacheKeyProvider,
            ICacheManager cacheManager,
            IProductSearchProvider productSearchProvider)
        {
            _catalogCacheKeyProvider = catalogCacheKeyProvider;
            _cacheManager = cacheManager;
            _productSearchProvider = productSearchProvider;
        }

        public int Order => 500;

        public RunCategorySearchResult Execute(IUnitOfWork unitOfWork, RunCategorySearchParameter parameter, RunCategorySearchResult result)
        {
            var websiteId = result.SiteContext.WebsiteDto.Id;

            // When ShipTo is null, ?. yields null, and string concatenation treats that as empty,
            // so the key is the prefix followed by the website id alone.
            var cacheKey = _catalogCacheKeyProvider.BuildKey(CategorySearchDisallowedCategoriesKey + websiteId + result.SiteContext.ShipTo?.Id);
            var categoryIds = _cacheManager.Get<List<string>>(cacheKey);

            // Only null counts as a miss. An empty cached list is a valid answer meaning nothing
            // is disallowed, and it is not recomputed.
            if (categoryIds == null)
            {
                var allAllowedCategoryIds = _productSearchProvider.GetAllAllowedCategoryIds();
                // Except is a set difference that also removes duplicates: all ids {a, b, c, b}
                // minus allowed {b} gives [a, c]. The full list is taken per website, while the
                // allowed ids are fetched without a website argument.
                categoryIds = _productSearchProvider.GetAllCategoryIds(websiteId).Except(allAllowedCategoryIds).ToList();
                _cacheManager.Add(cacheKey, categoryIds, TimeSpan.FromMinutes(15));
            }

            result.DisallowedCategories = categoryIds;

            return result;
        }
    }
}
