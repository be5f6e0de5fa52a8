/*
 * Runs a separate, small search for sponsored products before the main search. It stores the
 * response for ProcessSponsoredSearchResponse, whose Order of 3400 follows this pipe's 3300. The
 * search is skipped for autocomplete, filtered or sorted searches, blank search text, pages after
 * the first, or when the feature is off. The sponsored query is the main combined query ANDed with
 * the form filter and a sponsored flag. With brands enabled, that flag can come from the product,
 * its product line or its brand. Failures return an error pipeline result, as PerformSearch does.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Common.Logging;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Search;
using Jalnotec.Core.Plugins.Search.Enums;
using Jalnotec.Core.Services;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Results;
using Jalnotec.Search.Shared.Model;

namespace Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Pipes.RunProductSearch
{
    public sealed class PerformSponsoredSearch : IPipe<RunProductSearchParameter, RunProductSearchResult>
    {
        public int Order => 3300;

        public RunProductSearchResult Execute(IUnitOfWork unitOfWork, RunProductSearchParameter parameter, RunProductSearchResult result)
        {
            // Any single condition here returns the result untouched, so SponsoredSearchResponse
            // stays unset and no sponsored products are excluded or added later.
            if (!result.SponsoredSearchSettings.Enabled ||
                parameter.IsAutocomplete ||
                IsFilteredSearch(parameter.ProductSearchParameter) ||
                IsSorted(result.SortBy) ||
                parameter.ProductSearchParameter.SearchCriteria.IsBlank() ||
                result.Page > 1)
            {
                return result;
            }

            var sponsoredSearchQuery = result.SearchQueryBuilder.MakeTermQuery(
                "IsSponsored".ToCamelCase(),
                value: true,
                fieldType: "Boolean");

            // A new descriptor is used, so nothing from the main descriptor carries over, such as
            // paging or sorting. Only the query, size and, when requested, explain are set on it.
            ISearchDescriptor<ISearchProductObject> sponsoredSearchDescriptor = new SearchDescriptor<ISearchProductObject>();
            // With brands enabled, a product matches if any one of its three sponsored flags is
            // true. Without brands, only the product's own flag counts.
            if (result.CatalogGeneralSettings.EnableBrands)
            {
                var sponsoredSearchProductLineQuery = result.SearchQueryBuilder.MakeTermQuery(
                    "ProductLineIsSponsored".ToCamelCase(),
                    value: true,
                    fieldType: "Boolean");

                var sponsoredSearchBrandQuery = result.SearchQueryBuilder.MakeTermQuery(
                    "BrandIsSponsored".ToCamelCase(),
                    value: true,
                    fieldType: "Boolean");

                var sponsoredSearchDocumentTypeCombinedQuery = result.SearchQueryBuilder.MakeBooleanQuery(
                    new List<SearchQuery> { sponsoredSearchQuery, sponsoredSearchProductLineQuery, sponsoredSearchBrandQuery },
                    Operation.Or);

                var sponsoredSearchFilterAndQuery = result.SearchQueryBuilder.MakeBooleanQuery(
                    new List<SearchQuery> { result.FormProductFilterResult.CombinedFilter, sponsoredSearchDocumentTypeCombinedQuery },
                    Operation.And);

                var combinedQueryAndQuery = result.SearchQueryBuilder.MakeBooleanQuery(
                    new List<SearchQuery> { result.CombinedQuery, sponsoredSearchFilterAndQuery },
                    Operation.And);

                sponsoredSearchDescriptor =
                    sponsoredSearchDescriptor.WithQuery(_ => combinedQueryAndQuery);
            }
            else
            {
                var sponsoredSearchFilterAndQuery = result.SearchQueryBuilder.MakeBooleanQuery(
                    new List<SearchQuery> { result.FormProductFilterResult.CombinedFilter, sponsoredSearchQuery },
                    Operation.And);

                var combinedQueryAndQuery = result.SearchQueryBuilder.MakeBooleanQuery(
                    new List<SearchQuery> { result.CombinedQuery, sponsoredSearchFilterAndQuery },
                    Operation.And);

                sponsoredSearchDescriptor =
                    sponsoredSearchDescriptor.WithQuery(_ => combinedQueryAndQuery);
            }

            // The configured Limit is clamped to the range 1 to 5. For example, 0 becomes 1, 8
            // becomes 5 and 3 stays 3.
            sponsoredSearchDescriptor =
                sponsoredSearchDescriptor.WithSize(Math.Min(Math.Max(result.SponsoredSearchSettings.Limit, 1), 5)); // Limit between 1 and 5

            if (parameter.ProductSearchParameter.GetScoreExplanation)
            {
                sponsoredSearchDescriptor.EnableExplain();
            }

            // On failure the query is still logged, and the method returns an error result rather
            // than continuing without sponsored products.
            try
            {
                result.SponsoredSearchResponse = result.SearchClient
                    .SearchAsync(result.IndexType, sponsoredSearchDescriptor)
                    .GetAwaiter()
                    .GetResult();
            }
            catch (Exception ex)
            {
                LogHelper.For(this).Error("Shared Product Sponsored Search failed on: \'" + parameter.ProductSearchParameter.SearchCriteria + "\'\r\n", ex);

                LogQuery(result, sponsoredSearchDescriptor);
                return PipelineHelper.CreateErrorPipelineResult(result, SubCode.Exception, ex.Message);
            }

            LogQuery(result, sponsoredSearchDescriptor);

            return result;
        }

        /// <summary>
        /// Returns false whenever faceted searches are off, whatever filters are set. With faceting
        /// on, it returns true if any category, brand, product line, price or attribute filter is
        /// present. With none of them present, the result depends on SearchWithin.
        /// </summary>
        internal static bool IsFilteredSearch(ProductSearchParameter parameter)
        {
            if (parameter.DoFacetedSearches)
            {
                // BrandIds and ProductLineIds are checked only for null, so an empty non-null list
                // counts as a filter. PriceFilters and AttributeValueIds must be non-empty to
                // count.
                if (!parameter.CategoryId.HasValue &&
                    parameter.BrandIds is null &&
                    parameter.ProductLineIds is null &&
                    (parameter.PriceFilters is null || !parameter.PriceFilters.Any()) &&
                    !parameter.MinimumPrice.HasValue &&
                    !parameter.MaximumPrice.HasValue &&
                    (parameter.AttributeValueIds is null || !parameter.AttributeValueIds.Any()))
                {
                    return parameter.SearchWithin.IsNotBlank();
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// Any sort value other than "1", including null, counts as sorted and suppresses the
        /// sponsored search.
        /// </summary>
        private static bool IsSorted(string sortBy) => sortBy != "1";

        private void LogQuery(RunProductSearchResult result, ISearchDescriptor<ISearchProductObject> sponsoredSearchDescriptor)
        {
            try
            {
                if (result.SearchGeneralSettings.LogQueries)
                {
                    var currentIndexName = result.SearchClient.GetCurrentIndexNameAsync().GetAwaiter().GetResult();
                    // Unlike PerformSearch's logging, spaces are kept here; only line breaks are
                    // removed.
                    var queryString = result.SearchClient.ToRawRequestAsync(sponsoredSearchDescriptor).GetAwaiter().GetResult()
                        .Replace("\n", string.Empty)
                        .Replace("\r", string.Empty);
                    LogHelper.For(this).Info($"Product Sponsored Search ({currentIndexName}) ({result.SponsoredSearchResponse?.Total} hits): {queryString}");
                }
            }
            catch (Exception ex)
            {
                LogHelper.For(this).Error("Shared Product Sponsored Search failed logging query: ", ex);
            }
        }
    }
}
