/*
 * Runs a second search only to gather facet aggregations, and stores the response for the brand,
 * category and product-line pipes that follow at Orders 2800 to 3000. It is skipped when faceted
 * searches are off or no aggregations were collected. A failed search is logged together with its
 * query, and the result is turned into an error result.
 */
using Jalnotec.Common.Logging;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Pipelines.Pipes.RunSearch;
using Jalnotec.Core.Plugins.Search;
using Jalnotec.Core.Services;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Results;
using Jalnotec.Search.Shared.Model;
using System;
using System.Linq;

namespace Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Pipes.RunProductSearch
{
    public sealed class PerformAggregationSearch : IPipe<RunProductSearchParameter, RunProductSearchResult>
    {
        public int Order
        {
            get { return 2700; }
        }

        public RunProductSearchResult Execute(IUnitOfWork unitOfWork, RunProductSearchParameter parameter, RunProductSearchResult result)
        {
            if (!parameter.ProductSearchParameter.DoFacetedSearches || !result.AllAggregations.Any())
            {
                return result;
            }

            // Without a combined query, the descriptor has no query of its own, only the
            // combined-filter post filter.
            ISearchDescriptor<ISearchProductObject> descriptor = null;
            if (result.CombinedQuery != null)
            {
                descriptor = new SearchDescriptor<ISearchProductObject>()
                    .WithQuery(q => result.CombinedQuery)
                    .WithPostFilter(q => result.SearchQueryBuilder.MakeBooleanQueryFilter(result.FormProductFilterResult.CombinedFilter));
            }
            else
            {
                descriptor = new SearchDescriptor<ISearchProductObject>()
                    .WithPostFilter(q => result.SearchQueryBuilder.MakeBooleanQueryFilter(result.FormProductFilterResult.CombinedFilter));
            }

            // Size 0 asks for no documents back, since only the aggregations in
            // CombinedAggregation are wanted. Query expansion follows the general search settings.
            descriptor
                .WithAggregations(o => result.CombinedAggregation)
                .WithSize(0)
                .WithQueryExpansion(result.SearchGeneralSettings.SearchQueryExpansion);

            try
            {
                // GetAwaiter().GetResult() blocks on the async call and rethrows the original
                // exception rather than an AggregateException.
                result.AggregationSearchResponse = result.SearchClient.SearchAsync(result.IndexType, descriptor).GetAwaiter().GetResult();
            }
            catch (Exception ex)
            {
                LogHelper.For(this).Error($"Shared Product Aggregation Search failed on: '{parameter.ProductSearchParameter.SearchCriteria}'\r\n", ex);
                LogQuery(result, descriptor);
                // The query is logged even on failure. The error result carries the full-text
                // search sub code and the exception message.
                return PipelineHelper.CreateErrorPipelineResult<RunProductSearchResult>(result, SubCode.FulltextSearchError, ex.Message);
            }

            LogQuery(result, descriptor);
            return result;
        }

        private void LogQuery(RunProductSearchResult result, ISearchDescriptor<ISearchProductObject> aggregationSearchDescriptor)
        {
            // Logging has its own try/catch, so a failure to fetch the index name or render the
            // request never replaces the search outcome.
            try
            {
                if (result.SearchGeneralSettings.LogQueries)
                {
                    string indexName = result.SearchClient.GetCurrentIndexNameAsync().GetAwaiter().GetResult();
                    // Line breaks are stripped to keep the request on one log line. Total uses ?.
                    // because a failed search may leave the response unset.
                    string rawRequest = result.SearchClient.ToRawRequestAsync(aggregationSearchDescriptor).GetAwaiter().GetResult()
                        .Replace("\n", string.Empty)
                        .Replace("\r", string.Empty);
                    LogHelper.For(this).Info($"Product Aggregation Search ({indexName}) ({result.AggregationSearchResponse?.Total} hits): {rawRequest}");
                }
            }
            catch (Exception ex)
            {
                LogHelper.For(this).Error("Shared Product Aggregation Search failed logging query: ", ex);
            }
        }
    }
}
