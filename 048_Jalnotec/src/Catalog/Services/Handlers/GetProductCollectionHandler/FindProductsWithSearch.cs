/*
 * Handles collection requests that the result marks for search. It maps the request onto a search
 * parameter and runs the catalog pipeline's product search. It then copies hits, facets, paging,
 * sort options and suggestions into the result, and rebuilds ProductQuery as a no-tracking query
 * over the found ids before passing on. Other requests pass straight through. A failed search
 * returns the error without calling later handlers, and a facets-only request returns once the
 * results are copied.
 */
namespace Jalnotec.Catalog.Services.Handlers.GetProductCollectionHandler
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Jalnotec.Catalog.Services.Dtos;
    using Jalnotec.Catalog.Services.Parameters;
    using Jalnotec.Catalog.Services.Pipelines;
    using Jalnotec.Catalog.Services.Pipelines.Parameters;
    using Jalnotec.Catalog.Services.Results;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.Localization;
    using Jalnotec.Core.Plugins.Search;
    using Jalnotec.Core.Plugins.Search.Dtos;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Core.SystemSetting.Groups.Catalog;
    using Jalnotec.Core.SystemSetting.Groups.Search;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.WebApi.Interfaces;
    using Jalnotec.Data.Entities.Dtos;
    using Jalnotec.Data.Extensions;
    using Jalnotec.Data.Repositories.Interfaces;

    [DependencyName("FindProductsWithSearch")]
    public sealed class FindProductsWithSearch : HandlerBase<GetProductCollectionParameter, GetProductCollectionResult>
    {
        #region Fields

        private readonly Lazy<ICatalogPipeline> catalogPipeline;

        private readonly Lazy<ITranslationLocalizer> translationLocalizer;

        private readonly Lazy<IUrlHelper> urlHelper;

        private readonly Lazy<SearchGeneralSettings> searchGeneralSettings;

        private readonly Lazy<CatalogGeneralSettings> catalogGeneralSettings;

        #endregion

        #region Constructors

        public FindProductsWithSearch(
            Lazy<ICatalogPipeline> catalogPipeline,
            Lazy<ITranslationLocalizer> translationLocalizer,
            Lazy<IUrlHelper> urlHelper,
            Lazy<SearchGeneralSettings> searchGeneralSettings,
            Lazy<CatalogGeneralSettings> catalogGeneralSettings)
        {
            this.catalogPipeline = catalogPipeline;
            this.translationLocalizer = translationLocalizer;
            this.urlHelper = urlHelper;
            this.searchGeneralSettings = searchGeneralSettings;
            this.catalogGeneralSettings = catalogGeneralSettings;
        }

        #endregion

        #region Public Properties

        public override int Order => 700;

        #endregion

        #region Public Methods

        public override GetProductCollectionResult Execute(
            IUnitOfWork unitOfWork,
            GetProductCollectionParameter parameter,
            GetProductCollectionResult result)
        {
            if (!result.FindWithSearch)
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            // Page defaults to 1, PageSize to 0 when the setting returns null, and
            // DoFacetedSearches to false. SortBy becomes "1" only when exactly one brand is given
            // and Sort is "9" or "10": one brand with "10" gives "1", while two brands with "10"
            // keep "10". Optional lists are copied with ToList, so a null list stays null.
            var productSearchParameter = new ProductSearchParameter
            {
                SearchCriteria = parameter.Query,
                CategoryId = parameter.CategoryId,
                BrandIds = parameter.BrandIds,
                ProductLineIds = parameter.ProductLineIds,
                AttributeValueIds = parameter.AttributeValueIds?.ToList(),
                AllowedProductIds = parameter.AllowedProductIds?.ToList(),
                Page = parameter.Page ?? 1,
                PageSize = this.catalogGeneralSettings.Value.GetProductsApiPageSize(parameter.PageSize) ?? 0,
                AllowSortByRealTimePrice = true,
                SortBy = parameter.BrandIds is {Count: 1} && parameter.Sort is "9" or "10"
                    ? "1"
                    : parameter.Sort,
                MinimumPrice = parameter.MinimumPrice,
                MaximumPrice = parameter.MaximumPrice,
                PriceFilters = parameter.PriceFilters?.ToList(),
                DoFacetedSearches = parameter.DoFacetedSearches ?? false,
                IncludeSuggestions = parameter.IncludeSuggestions,
                SearchWithin = parameter.SearchWithin,
                GetAllAttributeFacets = parameter.GetAllAttributeFacets,
                IncludeSubcategories = parameter.IncludeSubcategories,
                PreviouslyPurchasedProducts = parameter.PreviouslyPurchasedProducts,
                StockedItemsOnly = parameter.StockedItemsOnly,
                Properties = parameter.Properties,
                GetScoreExplanation = parameter.GetScoreExplanation
            };

            // result.GetProductSettingsResult is read without a null check, so it must be set
            // before this handler runs.
            var getProductPricingAndAvailabilityParameter =
                new PerformProductSearchParameter(productSearchParameter)
                {
                    CanShowPriceFilters = result.GetProductSettingsResult.CanShowPriceFilters
                };

            var productSearchResult = this.catalogPipeline.Value.PerformProductSearch(
                getProductPricingAndAvailabilityParameter);

            if (productSearchResult.ResultCode != ResultCode.Success)
            {
                // The pipeline's SubCode and Message are copied onto this result.
                return this.CreateErrorServiceResult(result, productSearchResult.SubCode, productSearchResult.Message);
            }

            this.ProcessSearchResults(unitOfWork, parameter, result, productSearchResult.ProductSearchResult);
            // A facets-only request stops here with ProductQuery unchanged and no later handler
            // run.
            if (parameter.GetOnlyFacetedSearches)
            {
                return result;
            }

            // Ids come from the DTOs built in ProcessSearchResults, so that call must come first.
            var productIds = result.SearchResultProductDtos.Select(o => o.Id).ToList();
            result.ProductQuery = unitOfWork.GetRepository<Jalnotec.Data.Entities.Product>().GetTableAsNoTracking()
                .WhereContains(o => o.Id, productIds);

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }

        #endregion

        #region Helpers

        /// <summary>
        /// Copies the search output into the result; facet lists are copied only under the
        /// condition below, while paging, sort and suggestion fields are always copied.
        /// </summary>
        internal void ProcessSearchResults(
            IUnitOfWork unitOfWork,
            GetProductCollectionParameter parameter,
            GetProductCollectionResult result,
            ProductSearchResult productSearchResult)
        {
            var siteContext = SiteContext.Current;

            result.SearchResultProductDtos = productSearchResult.Products
                .Select(o => new ProductDto(o, this.translationLocalizer.Value, this.urlHelper.Value)).ToList();

            // Facets are skipped only when the hide-until-category setting is on, the query is
            // non-blank and no category is chosen. For example, setting on, query "drill" and no
            // category leaves them unset, but the same request with a category id copies them.
            if (!this.searchGeneralSettings.Value.HideFacetsUntilCategorySelected 
                || parameter.Query.IsBlank() 
                || parameter.CategoryId.HasValue)
            {
                result.AttributeTypeDtos = productSearchResult.AttributeTypeDtos?.AsReadOnly();
                result.BrandDtos = productSearchResult.BrandDtos?.AsReadOnly();
                result.ProductLineDtos = productSearchResult.ProductLineDtos?.AsReadOnly();
                result.PriceRangeDto = productSearchResult.PriceRangeDto;
            }

            // Categories fall back to an empty list so they are never null; page sizes and sort
            // options stay null when the search returns none.
            result.CategoryDtos = productSearchResult.CategoryDtos?.AsReadOnly() ?? new List<CategoryFacetDto>().AsReadOnly();
            result.PageSizeOptions = productSearchResult.PageSizeOptions?.AsReadOnly();
            // Each sort option's display name is passed through TranslateLabel; SearchOnly and
            // SortType are copied as they are.
            result.SortOptions = productSearchResult.SortOptions?
                .Select(so => new SortOrderDto()
                {
                    DisplayName = this.translationLocalizer.Value.TranslateLabel(so.DisplayName),
                    SearchOnly = so.SearchOnly,
                    SortType = so.SortType
                })
                .ToList()
                .AsReadOnly();

            result.SortOrder = productSearchResult.SortOrder;
            // A corrected query never counts as an exact match; && skips GetExactMatch in that
            // case.
            result.ExactMatch = !this.IsQueryCorrected(productSearchResult) && this.GetExactMatch(parameter, result.SearchResultProductDtos);

            var searchTermRedirectRepository = unitOfWork.GetTypedRepository<ISearchTermRedirectRepository>();
            // The redirect is looked up by website, microsite and the raw query text.
            result.SearchTermRedirectUrl = searchTermRedirectRepository.GetSearchTermRedirectUri(
                siteContext.WebsiteDto.Id,
                siteContext.Microsite,
                parameter.Query);

            result.Page = productSearchResult.Page;
            result.PageSize = productSearchResult.PageSize;
            result.DefaultPageSize = productSearchResult.DefaultPageSize;
            // NoOfPages and Count map onto TotalPages and TotalCount.
            result.TotalPages = productSearchResult.NoOfPages;
            result.TotalCount = productSearchResult.Count;
            result.DidYouMeanSuggestions = productSearchResult.DidYouMeanSuggestions;
            result.CorrectedQuery = productSearchResult.CorrectedQuery;
            result.OriginalQuery = productSearchResult.OriginalQuery;
        }

        private bool IsQueryCorrected(ProductSearchResult productSearchResult)
        {
            // A blank CorrectedQuery means the search did not rewrite the query.
            return !productSearchResult.CorrectedQuery.IsBlank();
        }

        /// <summary>
        /// True only for one hit on page 1 of a plain query with no narrowing at all. A null Page
        /// reads as 0 and fails the page test. BrandIds and ProductLineIds must be null, so an
        /// empty list fails here, while empty attribute and price filter lists count as none.
        /// </summary>
        internal bool GetExactMatch(GetProductCollectionParameter parameter, IList<ProductDto> productDtos)
        {
            if (productDtos.Count == 1 && !parameter.Query.IsBlank() && parameter.Page.GetValueOrDefault() == 1 &&
                parameter.SearchWithin.IsBlank() && !parameter.CategoryId.HasValue && parameter.BrandIds == null &&
                parameter.ProductLineIds == null &&
                (parameter.AttributeValueIds == null || parameter.AttributeValueIds.Count == 0) &&
                (parameter.PriceFilters == null || parameter.PriceFilters.Count == 0) &&
                !parameter.MinimumPrice.HasValue && !parameter.MaximumPrice.HasValue &&
                !parameter.PreviouslyPurchasedProducts && !parameter.StockedItemsOnly)
            {
                return true;
            }

            return false;
        }

        #endregion
    }
}
