/*
 * Runs a separate Elasticsearch request that returns no hits and only computes the facet
 * aggregations for faceted searches. The request reuses CombinedQuery, the product filter and
 * CombinedAggregation built by earlier pipes. Its response goes to AggregationSearchResponse for
 * the Process*Aggregation pipes at Orders 2000 to 2075. A client exception becomes an error
 * pipeline result, and when LogQueries is set the request body is logged with its whitespace
 * removed.
 */
using System;
using System.Linq;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Results;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Services;
using Jalnotec.Common.Logging;
using Nest;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Pipes.RunProductSearch
{
    public sealed class PerformAggregationSearch : IPipe<RunProductSearchParameter, RunProductSearchResult>
    {
        /// <summary>
        /// Position within the pipe run order
        /// </summary>
        public int Order => 1900;

        public RunProductSearchResult Execute(IUnitOfWork unitOfWork, RunProductSearchParameter parameter, RunProductSearchResult result)
        {
            // Skipped when faceting is off or AllAggregations is empty. AggregationSearchResponse
            // then stays unset, and the facet-processing pipes return early.
            if (!parameter.ProductSearchParameter.DoFacetedSearches ||
                result.AllAggregations.Any() == false)
            {
                return result;
            }
            
            // The filter is sent as a post filter, and the unary plus makes it a non-scoring
            // filter clause. Elasticsearch applies post_filter after aggregations, so facet counts
            // cover every query match, not only products passing the filter. Without a combined
            // query, only the post filter is sent.
            var searchQuery = (result.CombinedQuery != null)
                ? new SearchDescriptor<ElasticsearchProduct>()
                    .Query(q => result.CombinedQuery)
                    .PostFilter(q => +result.FormProductFilterResult.CombinedFilter)
                : new SearchDescriptor<ElasticsearchProduct>().PostFilter(q => +result.FormProductFilterResult.CombinedFilter);
        
            searchQuery.Aggregations(o => result.CombinedAggregation);
            // Size 0 asks for no documents, only the aggregation results and the total hit count.
            searchQuery.Size(0);

            try
            {
                result.AggregationSearchResponse = result.ElasticsearchIndex.Client.Search<ElasticsearchProduct>(searchQuery);
            }
            catch (Exception ex)
            {
                // The failure is logged together with the search text, then replaced by an error
                // result carrying SubCode.ElasticError and the exception message.
                LogHelper.For(this).Error($"Elasticsearch search failed on: '{parameter.ProductSearchParameter.SearchCriteria}'\r\n", ex);
                return PipelineHelper.CreateErrorPipelineResult<RunProductSearchResult>(result, SubCode.ElasticError, ex.Message);
            }
            
            if (result.SearchGeneralSettings.LogQueries)
            {
                var index = result.ElasticsearchIndex.Client.ConnectionSettings.DefaultIndex;
                // Stripping spaces and line breaks puts the request on one log line. It also
                // removes spaces inside string values.
                var request = result.ElasticsearchIndex.Client.ToRawRequest(searchQuery).Replace(" ", string.Empty).Replace("\n", string.Empty).Replace("\r", string.Empty);

                LogHelper.For(this).Info($"Elasticsearch product aggregation search ({index}) ({result.AggregationSearchResponse.Total} hits): {request}");
            }

            return result;
        }
    }
}
