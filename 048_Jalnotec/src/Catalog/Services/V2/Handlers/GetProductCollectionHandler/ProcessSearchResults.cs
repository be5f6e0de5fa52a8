/*
 * Turns the raw search result into the response for search and browse requests that name neither
 * explicit product IDs nor extended names. For these it builds one ProductDto per search hit and
 * copies paging, sort, spelling-correction and redirect data onto the result. Requests by ID or
 * extended name pass through unchanged. GetExactMatch decides whether the query counts as an exact
 * match: a single hit on the first page with no narrowing filters.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using Jalnotec.Catalog.Services.V2.Dtos.Product;
using Jalnotec.Catalog.Services.V2.Parameters;
using Jalnotec.Catalog.Services.V2.Results;
using Jalnotec.Common.Extensions;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Localization;
using Jalnotec.Core.Plugins.Catalog;
using Jalnotec.Core.Plugins.Search;
using Jalnotec.Core.Plugins.Search.Dtos;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Core.SystemSetting.Groups.Catalog;
using Jalnotec.Core.SystemSetting.Groups.Search;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Entities.Dtos;
using Jalnotec.Data.Repositories.Interfaces;
using Jalnotec.Data.Repositories.Parameters;
using Jalnotec.Data.Services.Utilities;

namespace Jalnotec.Catalog.Services.V2.Handlers.GetProductCollectionHandler
{
    [DependencyName("ProcessSearchResults")]
    public sealed class ProcessSearchResults : HandlerBase<GetProductCollectionParameter, GetProductCollectionResult>
    {
        private readonly ICatalogPathBuilder catalogPathBuilder;
        private readonly ICurrencyFormatProvider currencyFormatProvider;
        private readonly ITranslationLocalizer translationLocalizer;
        private readonly CatalogGeneralSettings catalogGeneralSettings;

        public ProcessSearchResults(ICatalogPathBuilder catalogPathBuilder, ICurrencyFormatProvider currencyFormatProvider, ITranslationLocalizer translationLocalizer, CatalogGeneralSettings catalogGeneralSettings)
        {
            this.catalogPathBuilder = catalogPathBuilder;
            this.currencyFormatProvider = currencyFormatProvider;
            this.translationLocalizer = translationLocalizer;
            this.catalogGeneralSettings = catalogGeneralSettings;
        }

        public override int Order => 1600;

        public override GetProductCollectionResult Execute(IUnitOfWork unitOfWork, GetProductCollectionParameter parameter, GetProductCollectionResult result)
        {
            // Requests that name products by ID or extended name leave ProductDtos and paging
            // untouched here.
            if (parameter.ProductIds.IsNullOrEmpty() && parameter.ProductExtendedNames.IsNullOrEmpty())
            {
                result.ProductDtos = result.ProductSearchResult.Products
                    .Select(o => new ProductDto(o, parameter.SiteContext, this.catalogPathBuilder, this.currencyFormatProvider)).ToArray();
                // When brands are disabled, the brand taken from the search hit is cleared on
                // every DTO.
                if (!this.catalogGeneralSettings.EnableBrands)
                {
                    result.ProductDtos.Each(o => o.Brand = null);
                }

                result.PageSizeOptions = result.ProductSearchResult.PageSizeOptions?.AsReadOnly();
                // Sort labels are translated for display. When the search result has no sort
                // options, an empty read-only list is used instead of null.
                result.SortOptions = result.ProductSearchResult.SortOptions?.Select(so => new SortOrderDto
                {
                    DisplayName = this.translationLocalizer.TranslateLabel(so.DisplayName),
                    SearchOnly = so.SearchOnly,
                    SortType = so.SortType
                }).ToList().AsReadOnly() ?? new List<SortOrderDto>().AsReadOnly();
                result.SortOrder = result.ProductSearchResult.SortOrder;
                // A spelling-corrected query never counts as exact, whatever GetExactMatch
                // returns.
                result.ExactMatch = result.ProductSearchResult.CorrectedQuery.IsBlank() && GetExactMatch(parameter, result.ProductSearchResult.Products);
                // Looks up a redirect for the search term, scoped to the current website and
                // microsite.
                result.SearchTermRedirectUrl = unitOfWork.GetTypedRepository<ISearchTermRedirectRepository>().GetSearchTermRedirectUri(parameter.SiteContext.WebsiteDto.Id, parameter.SiteContext.Microsite, parameter.Search);
                result.Page = result.ProductSearchResult.Page;
                result.PageSize = result.ProductSearchResult.PageSize;
                result.DefaultPageSize = result.ProductSearchResult.DefaultPageSize;
                result.TotalPages = result.ProductSearchResult.NoOfPages;
                result.TotalCount = result.ProductSearchResult.Count;
                // An empty suggestion list is reported as null rather than as an empty collection.
                result.DidYouMeanSuggestions = result.ProductSearchResult.DidYouMeanSuggestions.Any() ? result.ProductSearchResult.DidYouMeanSuggestions : null;
                result.CorrectedQuery = result.ProductSearchResult.CorrectedQuery;
                result.OriginalQuery = result.ProductSearchResult.OriginalQuery;
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }

        /// <summary>
        /// An exact match needs one hit, a non-blank search, page 1, no search-within term, no
        /// price bounds and no filters. A null Page reads as 0 and fails, and non-null BrandIds or
        /// ProductLineIds block the match even when empty. Empty AttributeValueIds or PriceFilters
        /// do not block it. Search "abc" with one hit, Page 1, no filters and StockedItemsOnly
        /// false gives true; the same with StockedItemsOnly or PreviouslyPurchasedProducts true
        /// gives false.
        /// </summary>
        internal static bool GetExactMatch(GetProductCollectionParameter parameter, ICollection<ProductSearchResultDto> searchResultDtos)
        {
            if (searchResultDtos.Count == 1 && !parameter.Search.IsBlank())
            {
                if (parameter.Page.GetValueOrDefault() == 1 && parameter.SearchWithin.IsBlank())
                {
                    if (!parameter.CategoryId.HasValue && parameter.BrandIds == null && parameter.ProductLineIds == null && parameter.AttributeValueIds.IsNullOrEmpty() && parameter.PriceFilters.IsNullOrEmpty())
                    {
                        if (!parameter.MinimumPrice.HasValue)
                        {
                            if (!parameter.MaximumPrice.HasValue && !parameter.PreviouslyPurchasedProducts)
                            {
                                return !parameter.StockedItemsOnly;
                            }
                        }
                    }
                }
            }
            return false;
        }
    }
}
