/*
 * Runs a separate, small Elasticsearch query for sponsored products that match the same text query
 * and product filter, and stores the response in SponsoredSearchResponse for
 * ProcessSponsoredSearchResponse to place ahead of the regular results. It runs only for enabled,
 * non-autocomplete, unsorted text searches with no faceted narrowing. A failed request is logged
 * and turns the result into an error pipeline result.
 */
using System;
using System.Linq;
using Jalnotec.Common.Logging;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Search;
using Jalnotec.Core.Services;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Results;
using Nest;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Pipes.RunProductSearch
{
    public sealed class PerformSponsoredSearch : IPipe<RunProductSearchParameter, RunProductSearchResult>
    {
        public int Order => 2300;

        public RunProductSearchResult Execute(
            IUnitOfWork unitOfWork,
            RunProductSearchParameter parameter,
            RunProductSearchResult result)
        {
            // Any one of these conditions skips the sponsored query and leaves
            // SponsoredSearchResponse unset.
            if (!result.SponsoredSearchSettings.Enabled
                || parameter.IsAutocomplete
                || IsFilteredSearch(parameter.ProductSearchParameter)
                || IsSorted(result.SortBy)
                || parameter.ProductSearchParameter.SearchCriteria.IsBlank())
            {
                return result;
            }

            var isSponsoredFilter = new TermQuery
            {
                Field = "IsSponsored".ToCamelCase(),
                Value = true
            };

            // A new descriptor is used, so nothing added to result.SearchDescriptor, such as
            // paging or the sponsored exclusion, applies to this request.
            SearchDescriptor<ElasticsearchProduct> searchDescriptor = new SearchDescriptor<ElasticsearchProduct>();

            // With brands enabled, a product also counts as sponsored when its product line or
            // brand is flagged, not only when the product itself is.
            if (result.CatalogGeneralSettings.EnableBrands)
            {
                var productLineIsSponsoredFilter = new TermQuery
                {
                    Field = "ProductLineIsSponsored".ToCamelCase(),
                    Value = true
                };

                var brandIsSponsoredFilter = new TermQuery
                {
                    Field = "BrandIsSponsored".ToCamelCase(),
                    Value = true
                };

                searchDescriptor = searchDescriptor.Query(
                    q => result.CombinedQuery
                    && +(result.FormProductFilterResult.CombinedFilter
                        && (isSponsoredFilter || productLineIsSponsoredFilter || brandIsSponsoredFilter)));
            }
            else
            {
                searchDescriptor = searchDescriptor.Query(
                    q => result.CombinedQuery
                    && +(result.FormProductFilterResult.CombinedFilter
                        && isSponsoredFilter));
            }

            // The hit count is clamped to 1..5: Limit 0 gives 1, Limit 3 gives 3, Limit 8 gives 5.
            searchDescriptor = searchDescriptor.Size(System.Math.Min(System.Math.Max(result.SponsoredSearchSettings.Limit, 1), 5));

            if (parameter.ProductSearchParameter.GetScoreExplanation)
            {
                searchDescriptor.Explain();
            }

            try
            {
                result.SponsoredSearchResponse = result.ElasticsearchIndex.Client.Search<ElasticsearchProduct>(searchDescriptor);
            }
            catch (Exception exception)
            {
                LogHelper.For(this).Error($"Elasticsearch search failed on: '{parameter.ProductSearchParameter.SearchCriteria}'\r\n", exception);
                return PipelineHelper.CreateErrorPipelineResult(result, SubCode.ElasticSearchQuery, exception.Message);
            }

            if (result.SearchGeneralSettings.LogQueries)
            {
                var index = result.ElasticsearchIndex.Client.ConnectionSettings.DefaultIndex;
                // Removing every space and line break keeps the logged request on one line; spaces
                // inside quoted values are removed as well.
                var query = result.ElasticsearchIndex.Client.ToRawRequest(searchDescriptor)
                    .Replace(" ", string.Empty)
                    .Replace("\n", string.Empty)
                    .Replace("\r", string.Empty);

                LogHelper.For(this).Info($"Elasticsearch sponsored product search ({index}) ({result.SponsoredSearchResponse.Total} hits): {query}");
            }

            return result;
        }

        /// <summary>
        /// A search counts as filtered only when faceted searches are on; then any category, any
        /// non-null BrandIds or ProductLineIds list (even an empty one), a non-empty price filter
        /// or attribute value list, a minimum or maximum price, or SearchWithin text makes it
        /// filtered.
        /// </summary>
        internal static bool IsFilteredSearch(ProductSearchParameter parameter)
        {
            if (!parameter.DoFacetedSearches)
            {
                return false;
            }

            return parameter.CategoryId.HasValue
                   || parameter.BrandIds != null
                   || parameter.ProductLineIds != null
                   || (parameter.PriceFilters != null && parameter.PriceFilters.Any())
                   || parameter.MinimumPrice.HasValue
                   || parameter.MaximumPrice.HasValue
                   || (parameter.AttributeValueIds != null && parameter.AttributeValueIds.Any())
                   || parameter.SearchWithin.IsNotBlank();
        }

        private static bool IsSorted(string sortBy)
        {
            // Only the exact value "1" counts as unsorted; null or any other string makes the
            // search sorted and skips sponsored results.
            return sortBy != "1";
        }
    }
}
