/*
 * Request options for a product collection query, covering free text, category, brand, product
 * line, attribute and price filters, sorting and paging. It also covers direct lookups by id,
 * name, ERP number or extended name, top-seller scoping, and flags that shape the returned data.
 * Collections and nullable values stay null unless the client supplies them.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Core.Plugins.Pricing;
using Jalnotec.Core.WebApi;

namespace Jalnotec.Catalog.WebApi.V1.ApiModels
{
    public class ProductCollectionParameter : BaseParameter
    {
        public string Query { get; set; }

        public Guid? CategoryId { get; set; }

        public ICollection<Guid> BrandIds { get; set; }

        public ICollection<Guid> ProductLineIds { get; set; }

        public ICollection<string> AttributeValueIds { get; set; }

        public ICollection<int> PriceFilters { get; set; }

        public decimal? MinimumPrice { get; set; }

        public decimal? MaximumPrice { get; set; }

        public string Sort { get; set; }

        public int? Page { get; set; }

        public int? PageSize { get; set; }

        public ICollection<Guid> ProductIds { get; set; }

        public ICollection<string> Names { get; set; }

        public ICollection<string> ErpNumbers { get; set; }

        public ICollection<string> ExtendedNames { get; set; }

        public bool ReplaceProducts { get; set; }

        public ICollection<ProductPriceParameter> PriceParameters { get; set; }
        
        public string Expand { get; set; }

        public string SearchWithin { get; set; }

        /// <summary>
        /// Defaults to true, so suggestions are requested unless the client turns them off
        /// explicitly.
        /// </summary>
        public bool IncludeSuggestions { get; set; } = true;

        public bool GetAllAttributeFacets { get; set; }

        public string Filter { get; set; }

        public ICollection<Guid> TopSellersCategoryIds { get; set; }

        public ICollection<Guid> TopSellersPersonaIds { get; set; }

        /// <summary>
        /// A plain int, so it is zero when the client omits it.
        /// </summary>
        public int TopSellersMaxResults { get; set; }

        public bool ApplyPersonalization { get; set; }

        public string IncludeAttributes { get; set; }

        public bool MakeBrandUrls { get; set; }

        public bool PreviouslyPurchasedProducts { get; set; }

        public bool StockedItemsOnly { get; set; }

        /// <summary>
        /// Defaults to true, unlike the other boolean flags here, which default to false.
        /// </summary>
        public bool IncludeAlternateInventory { get; set; } = true;
    }
}
