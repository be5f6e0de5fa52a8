/*
 * Runs the brand search against Elasticsearch and stores the raw response on the result for the
 * aggregation pipes that follow. It reads the query, filter and aggregation container already held
 * on the result. It sends a request that asks only for aggregations. A thrown exception is logged
 * and becomes an error pipeline result. When query logging is enabled, the serialized request is
 * written to the log afterwards, together with the index name and the hit total.
 */
using System;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Results;
using Nest;
using Jalnotec.Common.Logging;
using ElasticsearchSearchDescriptor = Nest.SearchDescriptor<Jalnotec.Search.Elasticsearch.DocumentTypes.Product.ElasticsearchProduct>;
using Jalnotec.Core.Services;
using ElasticsearchQueryContainerDescriptor = Nest.QueryContainerDescriptor<Jalnotec.Search.Elasticsearch.DocumentTypes.Product.ElasticsearchProduct>;
using ElasticsearchAggregationContainerDescriptor = Nest.AggregationContainerDescriptor<Jalnotec.Search.Elasticsearch.DocumentTypes.Product.ElasticsearchProduct>;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Pipes.RunBrandSearch
{
    public sealed class PerformSearch : IPipe<RunBrandSearchParameter, RunBrandSearchResult>
    {
        public int Order
        {
            get { return 1000; }
        }

        public RunBrandSearchResult Execute(IUnitOfWork unitOfWork, RunBrandSearchParameter parameter, RunBrandSearchResult result)
        {
            // The unary plus puts the form filter in NEST's filter context, so it narrows the
            // matches without changing scores. It is combined with AND with CombinedQuery. Size(0)
            // returns no documents, so the response carries only the brand aggregation and the
            // total count.
            var searchDescriptor = new ElasticsearchSearchDescriptor().Query(q => result.CombinedQuery && +result.FormProductFilterResult.CombinedFilter)
                .Aggregations(o => result.BrandAggregationContainer)
                .Size(0);

            try
            {
                // Reads ElasticsearchIndex from the result, so InitializeSearchProperties must
                // have run first or this dereference fails.
                result.AggregationSearchResponse = result.ElasticsearchIndex.Client.Search<ElasticsearchProduct>(searchDescriptor);
            }
            catch (Exception ex)
            {
                LogHelper.For(this).Error($"Elasticsearch search failed on: '{parameter.Criteria}'\r\n", ex);

                // Turns the exception into a CriticalError result carrying the exception message
                // instead of letting it propagate up the pipeline.
                return
                    PipelineHelper.CreateErrorPipelineResult<RunBrandSearchResult>(
                        result, SubCode.CriticalError, ex.Message);
            }

            if (result.SearchGeneralSettings.LogQueries)
            {
                var indices = result.ElasticsearchIndex.Client.ConnectionSettings.DefaultIndex;
                // Deletes every space, newline and carriage return so the logged JSON fits on a
                // single line.
                var request = result.ElasticsearchIndex.Client.ToRawRequest(searchDescriptor)
                    .Replace(" ", string.Empty).Replace("\n", string.Empty).Replace("\r", string.Empty);

                // Total is still the full match count even though Size(0) returned no documents.
                LogHelper.For(this).Info($"Elasticsearch brands search ({indices}) ({result.AggregationSearchResponse.Total} hits): {request}");
            }

            return result;
        }
    }
}
