/*
 * Gathers the inputs of a product search: query text, category, attribute value ids, paging, sort,
 * price bounds and filters, website, allowed product ids, a hit cap and faceting switches.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Core.Interfaces.Data;

namespace Jalnotec.Core.Plugins.Search
{
    public class ProductSearchParameter : IProductSearchParameter
    {
        public string SearchCriteria { get; set; }

        public Guid? CategoryId { get; set; }

        public List<string> AttributeValueIds { get; set; }

        public int StartRow { get; set; }

        public int PageSize { get; set; }

        public string SortBy { get; set; }

        public decimal? MinimumPrice { get; set; }

        public decimal? MaximumPrice { get; set; }

        public List<int> PriceFilters { get; set; }

        public Guid? WebSiteId { get; set; }

        public bool DoFacetedSearches { get; set; }

        /// <summary>
        /// IncludeSuggestions starts true, while the other flags start false and the lists null.
        /// </summary>
        public bool IncludeSuggestions { get; set; } = true;

        public List<Guid> AllowedProductIds { get; set; }

        public int? MaxHits { get; set; }

        public string SearchWithin { get; set; }

        public bool GetAllAttributeFacets { get; set; }
    }
}
