/*
 * Response for a product search or listing: the products plus optional pagination, category,
 * attribute, brand and product-line facets, price range and query-correction details. Members
 * marked with DefaultValueHandling.Ignore are left out of Json.NET output while they hold their
 * default, which is null for these reference types, so responses without facets or paging omit
 * those keys.
 */
using System.Collections.Generic;
using Jalnotec.Catalog.Services.Dtos;
using Jalnotec.Core.Plugins.Search.Dtos;
using Jalnotec.Core.WebApi;
using Newtonsoft.Json;

namespace Jalnotec.Catalog.WebApi.V1.ApiModels
{
    public class ProductCollectionModel : BaseModel
    {
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
        public PaginationModel Pagination { get; set; }

        public List<ProductDto> Products { get; set; }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
        public List<CategoryFacetDto> CategoryFacets { get; set; }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
        public List<AttributeTypeFacetDto> AttributeTypeFacets { get; set; }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
        public List<GenericFacetDto> BrandFacets { get; set; }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
        public List<GenericFacetDto> ProductLineFacets { get; set; }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
        public PriceRangeDto PriceRange { get; set; }

        public bool ExactMatch { get; set; }

        public bool NotAllProductsFound { get; set; }

        public bool NotAllProductsAllowed { get; set; }

        public string OriginalQuery { get; set; }

        public string CorrectedQuery { get; set; }

        /// <summary>
        /// Starts as an empty list, so suggestions serialize as an empty array rather than null
        /// when none are added.
        /// </summary>
        public List<SuggestionDto> DidYouMeanSuggestions { get; set; } = new List<SuggestionDto>();
        
        public virtual string SearchTermRedirectUrl { get; set; }
    }
}
