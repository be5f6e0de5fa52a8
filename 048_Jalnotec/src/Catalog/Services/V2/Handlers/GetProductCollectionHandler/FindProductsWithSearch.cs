/*
 * Runs the catalog product search for a product-collection request when the caller has given
 * neither product IDs nor extended product names. It copies the request's filters, paging, sorting
 * and relevancy into the shared ProductSearchParameter, adds the price-filter and facet-hiding
 * flags, and hands it to the catalog pipeline's PerformProductSearch. A failed search ends the
 * chain with an error result. Otherwise the search result and the facet flag are stored on the
 * result and the next handler runs. When ProductIds is already filled, for instance by
 * GetTopSellers or GetSiteCrossSells running first, no search is done and the request passes
 * straight on.
 */
namespace Jalnotec.Catalog.Services.V2.Handlers.GetProductCollectionHandler
{
    using System;
    using System.Linq;
    using Jalnotec.Catalog.Services.Pipelines;
    using Jalnotec.Catalog.Services.Pipelines.Parameters;
    using Jalnotec.Catalog.Services.V2.Parameters;
    using Jalnotec.Catalog.Services.V2.Results;
    using Jalnotec.Common.Extensions;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Core.SystemSetting.Groups.Catalog;
    using Jalnotec.Core.SystemSetting.Groups.Search;

    [DependencyName("FindProductsWithSearch")]
    public sealed class FindProductsWithSearch : HandlerBase<GetProductCollectionParameter, GetProductCollectionResult>
    {
        /// <summary>
        /// The dependencies are Lazy, so the pipeline and the setting groups are resolved only when
        /// Value is first read, which happens only on the search path.
        /// </summary>
        private readonly Lazy<ICatalogPipeline> _catalogPipeline;
        private readonly Lazy<SearchGeneralSettings> _searchGeneralSettings;
        private readonly Lazy<CatalogGeneralSettings> _catalogGeneralSettings;

        public FindProductsWithSearch(Lazy<ICatalogPipeline> catalogPipeline, Lazy<SearchGeneralSettings> searchGeneralSettings, Lazy<CatalogGeneralSettings> catalogGeneralSettings)
        {
            this._catalogPipeline = catalogPipeline;
            this._searchGeneralSettings = searchGeneralSettings;
            this._catalogGeneralSettings = catalogGeneralSettings;
        }

        /// <summary>
        /// Sets this handler's position in the GetProductCollection chain, relative to
        /// GetTopSellers at 1300 and GetSiteCrossSells at 1400.
        /// </summary>
        public override int Order => 1500;

        public override GetProductCollectionResult Execute(IUnitOfWork unitOfWork, GetProductCollectionParameter parameter, GetProductCollectionResult result)
        {
            // Explicit IDs or extended names mean the products are already chosen, so the search
            // is skipped. An empty list counts the same as null here.
            if (parameter.ProductIds.IsNullOrEmpty() && parameter.ProductExtendedNames.IsNullOrEmpty())
            {
                parameter.ProductSearchParameter.SearchCriteria = parameter.Search;
                parameter.ProductSearchParameter.SearchWithin = parameter.SearchWithin;
                parameter.ProductSearchParameter.ProductIds = parameter.ProductIds;
                parameter.ProductSearchParameter.ProductNames = parameter.ProductNames;
                parameter.ProductSearchParameter.ProductErpNumbers = parameter.ProductErpNumbers;
                parameter.ProductSearchParameter.CategoryId = parameter.CategoryId;
                parameter.ProductSearchParameter.IncludeSubcategories = parameter.IncludeProductsInSubCategories;
                // A missing GetProductDataParameter turns off both faceted searching and the
                // all-attribute facets, since both follow the same GetFacets flag.
                parameter.ProductSearchParameter.DoFacetedSearches = parameter.GetProductDataParameter?.GetFacets ?? false;
                parameter.ProductSearchParameter.GetAllAttributeFacets = parameter.GetProductDataParameter?.GetFacets ?? false;
                parameter.ProductSearchParameter.BrandIds = parameter.BrandIds;
                parameter.ProductSearchParameter.ProductLineIds = parameter.ProductLineIds;
                // Null attribute-value and price-filter collections become empty lists, so the
                // search parameter never holds null for these two.
                parameter.ProductSearchParameter.AttributeValueIds = parameter.AttributeValueIds?.ToList() ?? new System.Collections.Generic.List<string>();
                parameter.ProductSearchParameter.PriceFilters = parameter.PriceFilters?.ToList() ?? new System.Collections.Generic.List<int>();
                parameter.ProductSearchParameter.MinimumPrice = parameter.MinimumPrice;
                parameter.ProductSearchParameter.MaximumPrice = parameter.MaximumPrice;
                parameter.ProductSearchParameter.IncludeSuggestions = parameter.IncludeSuggestions;
                parameter.ProductSearchParameter.PreviouslyPurchasedProducts = parameter.PreviouslyPurchasedProducts;
                parameter.ProductSearchParameter.StockedItemsOnly = parameter.StockedItemsOnly;
                parameter.ProductSearchParameter.AllowSortByRealTimePrice = true;
                parameter.ProductSearchParameter.GetScoreExplanation = parameter.GetScoreExplanation;

                parameter.ProductSearchParameter.SortBy = parameter.Sort;
                // Page defaults to 1 when none is given. The page size comes from the catalog
                // settings for the requested size and falls back to 0 if the settings return null.
                parameter.ProductSearchParameter.Page = parameter.Page ?? 1;
                parameter.ProductSearchParameter.PageSize = this._catalogGeneralSettings.Value.GetProductsApiPageSize(parameter.PageSize) ?? 0;
                parameter.ProductSearchParameter.Properties = parameter.Properties;

                parameter.ProductSearchParameter.Relevancy = parameter.Relevancy;

                // Facets are hidden only when the setting is on, a non-blank search term is given
                // and no category is chosen. For example, a search for "drill" with no CategoryId
                // hides them, while the same search with a CategoryId does not.
                var hideFacetsUntilCategorySelected = this._searchGeneralSettings.Value.HideFacetsUntilCategorySelected && !parameter.Search.IsBlank() && !parameter.CategoryId.HasValue;
                
                // CanShowPriceFilters reads the product settings gathered on the result earlier
                // and is false when those settings are absent.
                var performProductSearchParameter = new PerformProductSearchParameter(parameter.ProductSearchParameter)
                {
                    CanShowPriceFilters = result.GetProductSettingsResult?.CanShowPriceFilters ?? false,
                    HideFacetsUntilCategorySelected = hideFacetsUntilCategorySelected
                };

                var serviceResult = this._catalogPipeline.Value.PerformProductSearch(performProductSearchParameter);
                // A non-success code returns the error result at once, so later handlers in the
                // chain do not run.
                if (serviceResult.ResultCode != ResultCode.Success)
                {
                    return this.CreateErrorServiceResult(result, serviceResult.SubCode, serviceResult.Message);
                }

                // The flag computed above is stored next to the search result, so the caller knows
                // whether facets were held back.
                result.ProductSearchResult = serviceResult.ProductSearchResult;
                result.HideFacetsUntilCategorySelected = hideFacetsUntilCategorySelected;
            }                        

            // Reached both after a successful search and when the search was skipped.
            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
