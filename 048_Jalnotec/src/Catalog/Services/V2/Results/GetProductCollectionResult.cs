/*
 * Holds what a product list request returns: the product DTOs, the raw search and data results,
 * sort and page-size options, spelling suggestions with the query before and after correction,
 * flags for partial results, the results of the special list lookups, and the trait ids shown for
 * variants. ProductDtos and the two trait id sets start empty, while the two per-product trait
 * dictionaries and the other collections start null.
 */
namespace Jalnotec.Catalog.Services.V2.Results
{
    using System;
    using System.Collections.Generic;
    using Jalnotec.Catalog.Services.Pipelines.Results;
    using Jalnotec.Catalog.Services.Results;
    using Jalnotec.Catalog.Services.V2.Dtos.Product;
    using Jalnotec.Core.Plugins.Search;
    using Jalnotec.Core.Plugins.Search.Dtos;
    using Jalnotec.Core.Services;
    using Jalnotec.Data.Entities.Dtos;
    using Jalnotec.Data.Repositories.Results;

    public class GetProductCollectionResult : PagingResultBase
    {
        public ICollection<ProductDto> ProductDtos = new List<ProductDto>();

        public ProductSearchResult ProductSearchResult { get; set; }

        public GetProductDataResult GetProductDataResult { get; set; }

        public ICollection<SortOrderDto> SortOptions { get; set; }

        public ICollection<PageSizeDto> PageSizeOptions { get; set; }

        public string SortOrder { get; set; }

        public bool ExactMatch { get; set; }

        public bool NotAllProductsFound { get; set; }

        public bool NotAllProductsAllowed { get; set; }

        public ICollection<SuggestionDto> DidYouMeanSuggestions { get; set; }

        public string OriginalQuery { get; set; }

        public string CorrectedQuery { get; set; }

        public string SearchTermRedirectUrl { get; set; }

        public GetProductSettingsResult GetProductSettingsResult { get; set; }

        public GetFrequentlyPurchasedProductsResult GetFrequentlyPurchasedProductsResult { get; set; }

        public GetRecentlyPurchasedProductsResult GetRecentlyPurchasedProductsResult { get; set; }

        public GetRecentlyViewedProductsResult GetRecentlyViewedProductsResult { get; set; }

        public GetVariantChildCollectionResult GetVariantChildCollectionResult { get; set; }

        public ICollection<Guid> AdditionalProductIds { get; set; }

        /// <summary>
        /// These sets start empty, so ids can be added without a null check, unlike the two
        /// dictionaries below.
        /// </summary>
        public ISet<Guid> VisibleVariantTraitIds { get; set; } = new HashSet<Guid>();

        public ISet<Guid> VisibleTraitValueIds { get; set; } = new HashSet<Guid>();

        public IDictionary<Guid, ISet<Guid>> VisibleVariantTraitIdsByProduct { get; set; }

        public IDictionary<Guid, ISet<Guid>> VisibleTraitValueIdsByProduct { get; set; }

        public string PersonalizationSessionId { get; set; }

        public ICollection<PersonaDto> AutoAssignGuestUserPersonas { get; set; }

        public bool HideFacetsUntilCategorySelected { get; set; }
    }
}
