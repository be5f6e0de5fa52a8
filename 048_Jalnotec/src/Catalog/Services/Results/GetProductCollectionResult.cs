/*
 * Holds the outcome of a paged product listing or search, built on the paging result base. It
 * carries product DTOs, facet lists for categories, attribute types, brands and product lines, a
 * price range, and sort and page-size options. Search fields record the original and corrected
 * query, did-you-mean suggestions, a redirect URL and flags for exact match and for products not
 * found or not allowed. Further flags record the lookup mode: search, ids, names, ERP numbers or
 * extended names.
 */
namespace Jalnotec.Catalog.Services.Results
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using Jalnotec.Catalog.Services.Dtos;
    using Jalnotec.Catalog.Services.Pipelines.Results;
    using Jalnotec.Core.Plugins.Search.Dtos;
    using Jalnotec.Core.Services;
    using Jalnotec.Data.Entities;

    public class GetProductCollectionResult : PagingResultBase
    {
        public virtual ReadOnlyCollection<ProductDto> ProductDtos { get; set; }

        public virtual ReadOnlyCollection<CategoryFacetDto> CategoryDtos { get; set; }

        public virtual ReadOnlyCollection<AttributeTypeFacetDto> AttributeTypeDtos { get; set; }

        public virtual ReadOnlyCollection<GenericFacetDto> BrandDtos { get; set; }

        public virtual ReadOnlyCollection<GenericFacetDto> ProductLineDtos { get; set; }

        public virtual PriceRangeDto PriceRangeDto { get; set; }

        public virtual ReadOnlyCollection<SortOrderDto> SortOptions { get; set; }

        public virtual ReadOnlyCollection<PageSizeDto> PageSizeOptions { get; set; }

        public virtual string SortOrder { get; set; }

        public virtual bool ExactMatch { get; set; }

        public virtual bool NotAllProductsFound { get; set; }

        public virtual bool NotAllProductsAllowed { get; set; }

        public virtual string OriginalQuery { get; set; }

        public virtual string CorrectedQuery { get; set; }

        public virtual string SearchTermRedirectUrl { get; set; }

        public virtual GetProductSettingsResult GetProductSettingsResult { get; set; }

        public virtual bool FindWithSearch { get; set; }

        public virtual bool LookupByIds { get; set; }

        public virtual bool LookupByNames { get; set; }

        public virtual bool LookupByErpNumbers { get; set; }

        public virtual bool LookupByExtendedNames { get; set; }

        public virtual IList<Product> Products { get; set; }

        public virtual GetRecentlyViewedProductsResult GetRecentlyViewedProductsResult { get; set; }

        public virtual GetFrequentlyPurchasedProductsResult GetFrequentlyPurchasedProductsResult { get; set; }

        public virtual GetRecentlyPurchasedProductsResult GetRecentlyPurchasedProductsResult { get; set; }

        public virtual IList<Guid> DynamicPersonalizationPersonas { get; set; }

        /// <summary>
        /// Starts as an empty list so suggestions can be added without a null check.
        /// </summary>
        public virtual List<SuggestionDto> DidYouMeanSuggestions { get; set; } = new List<SuggestionDto>();

        /// <summary>
        /// Defaults to an empty in-memory queryable, so it can be queried before a real query is
        /// assigned and then yields no products.
        /// </summary>
        public virtual IQueryable<Product> ProductQuery { get; set; } = new List<Product>().AsQueryable();

        /// <summary>
        /// Starts empty, unlike ProductDtos, which starts null.
        /// </summary>
        public virtual IList<ProductDto> SearchResultProductDtos { get; set; } = new List<ProductDto>();
    }
}
