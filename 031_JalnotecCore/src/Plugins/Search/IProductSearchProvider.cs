/*
 * Declares product search: full and autocomplete results, category facets, lists of category ids,
 * and product visibility checks. The website-scoped members take an optional website id that
 * defaults to null.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Search.Dtos;

namespace Jalnotec.Core.Plugins.Search
{
    public interface IProductSearchProvider : IDependency
    {
        List<SortOrderDto> SortOptions { get; }

        IProductSearchResult GetSearchResults(IProductSearchParameter parameter);

        IProductSearchResult GetAutocompleteSearchResults(string searchCriteria, int maximumNumber);

        List<CategoryFacetDto> GetAllCategoryFacets(Guid? webSiteId = null);

        List<string> GetAllAllowedCategoryIds(Guid? webSiteId = null);

        List<string> GetAllCategoryIds(Guid? webSiteId = null);

        bool IsProductVisible(Guid productId, Guid? webSiteId = null);
        
        /// <summary>
        /// Takes a list of product ids and returns a list of Guids, as the batch form beside
        /// IsProductVisible.
        /// </summary>
        List<Guid> GetVisibleProducts(List<Guid> productIds, Guid? webSiteId = null);
    }
}
