/*
 * Gathers what a product search returns to the v2 API: one page of products with its paging, the
 * facet lists and price range, and the spelling and redirect data. Only the facet properties and
 * PriceRange are dropped from the JSON when unset; the rest are always written.
 */
namespace Jalnotec.Catalog.WebApi.V2.ApiModels.Product
{
    using System.Collections.Generic;
    using Jalnotec.Core.WebApi;
    using Newtonsoft.Json;

    /// <summary>
    /// A page of products (v2) with its paging, the search's facets and its spelling suggestions.
    /// </summary>
    public class ProductCollectionModel : BaseModel
    {
        public PaginationModel Pagination { get; set; }

        public ICollection<ProductModel> Products { get; set; }

        /// <summary>
        /// With DefaultValueHandling.Ignore, Json.NET leaves this property out of the JSON when it
        /// is null, its default; an empty collection is still written as an empty array.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
        public ICollection<CategoryFacetModel> CategoryFacets { get; set; }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
        public ICollection<AttributeTypeFacetModel> AttributeTypeFacets { get; set; }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
        public ICollection<FacetModel> BrandFacets { get; set; }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
        public ICollection<FacetModel> ProductLineFacets { get; set; }

        /// <summary>
        /// Same rule as the facet lists: a null PriceRange is left out of the JSON altogether
        /// instead of being written as null.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
        public PriceRangeModel PriceRange { get; set; }

        /// <summary>
        /// Unlike the facet properties above, this and the properties after it carry no
        /// per-property setting to drop default values.
        /// </summary>
        public ICollection<SuggestionModel> DidYouMeanSuggestions { get; set; }

        public string OriginalQuery { get; set; }

        public string CorrectedQuery { get; set; }

        public string SearchTermRedirectUrl { get; set; }

        public bool ExactMatch { get; set; }

        public bool NotAllProductsFound { get; set; }

        public bool NotAllProductsAllowed { get; set; }
    }
}
