/*
 * Holds the query options for a paged product list request: free-text search, lists of ids, names
 * and numbers, and category, brand, product-line, attribute and price filters. It also carries a
 * filter string, top-seller scopes, a cart id and several flags. Paging, sorting and expand
 * options come from the inherited base class.
 */
using System;
using System.Collections.Generic;

namespace Jalnotec.Catalog.WebApi.V2.ApiModels.Product
{
    public class ProductCollectionParameter : ProductPagingParameterBase
    {
        public string Search { get; set; }

        public string SearchWithin { get; set; }

        public IList<Guid> ProductIds { get; set; }

        public IList<string> Names { get; set; }

        public IList<string> ProductNumbers { get; set; }

        public IList<string> ExtendedNames { get; set; }

        public Guid? CategoryId { get; set; }

        public bool IncludeProductsInSubCategories { get; set; }

        public ICollection<Guid> BrandIds { get; set; }

        public ICollection<Guid> ProductLineIds { get; set; }

        public ICollection<string> AttributeValueIds { get; set; }

        public ICollection<int> PriceFilters { get; set; }

        public decimal? MinimumPrice { get; set; }

        public decimal? MaximumPrice { get; set; }

        public string Filter { get; set; }

        public ICollection<Guid> TopSellersCategoryIds { get; set; }

        public ICollection<Guid> TopSellersPersonaIds { get; set; }

        public string CartId { get; set; }

        public bool StockedItemsOnly { get; set; }

        /// <summary>
        /// Defaults to true, so a request that omits this value keeps the flag on; only an explicit
        /// false turns it off.
        /// </summary>
        public bool IncludeSuggestions { get; set; } = true;

        public bool PreviouslyPurchasedProducts { get; set; }

        public bool Relevancy { get; set; }

        /// <summary>
        /// Also defaults to true, so it needs an explicit false to switch off.
        /// </summary>
        public bool ApplyPersonalization { get; set; } = true;
    }
}
