/*
 * Declares the product search provider. It covers full, autocomplete and brand searches, category
 * facet and category id lookups, and product visibility checks. It also resets cached category
 * facets. Most lookups take an optional website id defaulting to null.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Search;
using Jalnotec.Core.Plugins.Search.Dtos;

namespace Jalnotec.Core.Plugins.Search
{
    public interface IProductSearchProvider : IDependency, IExtension
    {
        List<SortOrderDto> SortOptions { get; }

        ProductSearchResult GetSearchResults(ProductSearchParameter parameter);

        ProductSearchResult GetAutocompleteSearchResults(string searchCriteria, int maximumNumber);

        BrandSearchResult GetBrandSearchResults(string searchCriteria, int maximumNumber, bool productLinesEnabled);

        List<CategoryFacetDto> GetAllCategoryFacets(Guid? webSiteId = null);

        List<string> GetAllAllowedCategoryIds(Guid? webSiteId = null);

        List<string> GetAllAllowedBrandCategoryIds(Guid brandId, Guid? productLineId = null, Guid? webSiteId = null);

        List<string> GetAllCategoryIds(Guid? webSiteId = null);

        bool IsProductVisible(Guid productId, Guid? webSiteId = null);

        /// <summary>
        /// This overload adds includeProductsWithoutCategory; the shorter overload leaves that
        /// choice to the implementation.
        /// </summary>
        bool IsProductVisible(Guid productId, bool includeProductsWithoutCategory, Guid? webSiteId = null);

        /// <summary>
        /// Takes and returns lists of product ids, so callers can filter many products in one call
        /// instead of calling IsProductVisible for each.
        /// </summary>
        List<Guid> GetVisibleProducts(List<Guid> productIds, Guid? webSiteId = null);

        List<Guid> GetVisibleProducts(List<Guid> productIds, bool includeProductsWithoutCategory, Guid? webSiteId = null);

        ProductFacetSearchResult GetProductFacets(ProductFacetSearchParameter parameter);

        void ResetAllCategoryFacetsCache(Guid? webSiteId = null);
    }
}
