/*
 * Sends the facet aggregation request built by FormAggregation and keeps the response on the
 * result for ProcessAggregation. A thrown exception is logged with the search type and converted
 * into a CriticalError result. If query logging is on, the request is then written to the log as
 * single-line JSON together with the default index name.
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

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Pipes.RunProductFacetSearch
{
    public sealed class PerformSearch : IPipe<RunProductFacetSearchParameter, RunProductFacetSearchResult>
    {
        public int Order
        {
            get { return 800; }
        }

        public RunProductFacetSearchResult Execute(IUnitOfWork unitOfWork, RunProductFacetSearchParameter parameter, RunProductFacetSearchResult result)
        {
            try
            {
                // The response is stored as returned; this step does not inspect its validity or
                // contents.
                result.SearchResponse = result.ElasticsearchIndex.Client.Search<ElasticsearchProduct>(result.AggregationSearchDescriptor);
            }
            catch (Exception e)
            {
                // The null-conditional keeps a missing ProductFacetSearchParameter from throwing
                // inside the catch block while the message is built.
                LogHelper.For(this).Error($"Elasticsearch facet search failed on: '{parameter.ProductFacetSearchParameter?.SearchType}'\r\n", e);

                return
                    PipelineHelper.CreateErrorPipelineResult<RunProductFacetSearchResult>(
                        result, SubCode.CriticalError, e.Message);
            }

            if (result.SearchGeneralSettings.LogQueries)
            {
                var indices = result.ElasticsearchIndex.Client.ConnectionSettings.DefaultIndex;
                // Serializes the same descriptor that was sent and strips spaces and line breaks
                // so the log entry stays on one line.
                var request = result.ElasticsearchIndex.Client.ToRawRequest(result.AggregationSearchDescriptor)
                    .Replace(" ", string.Empty).Replace("\n", string.Empty).Replace("\r", string.Empty);

                LogHelper.For(this).Info($"Elasticsearch product facet search ({indices}) {request}");
            }

            return result;
        }
    }
}
