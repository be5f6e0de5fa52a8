/*
 * Converts the facet search response into AggregationHits, the last step of the product facet
 * pipeline. It reads the buckets stored under AggregationKey, the key FormAggregation used to name
 * both the filter aggregation and the terms aggregation.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Search.Dtos;
using Jalnotec.Core.Plugins.Search.Extensions;
using Jalnotec.Core.Services;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Results;
using Nest;
using ElasticsearchQueryContainerDescriptor = Nest.QueryContainerDescriptor<Jalnotec.Search.Elasticsearch.DocumentTypes.Product.ElasticsearchProduct>;
using ElasticsearchAggregationContainerDescriptor = Nest.AggregationContainerDescriptor<Jalnotec.Search.Elasticsearch.DocumentTypes.Product.ElasticsearchProduct>;
using ElasticsearchSearchDescriptor = Nest.SearchDescriptor<Jalnotec.Search.Elasticsearch.DocumentTypes.Product.ElasticsearchProduct>;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Pipes.RunProductFacetSearch
{
    public sealed class ProcessAggregation : IPipe<RunProductFacetSearchParameter, RunProductFacetSearchResult>
    {
        public int Order
        {
            // Runs after PerformSearch (800), so SearchResponse already holds the facet response
            // when this executes.
            get { return 900; }
        }

        public RunProductFacetSearchResult Execute(IUnitOfWork unitOfWork, RunProductFacetSearchParameter parameter, RunProductFacetSearchResult result)
        {
            // ToHitsTuples reads the aggregations under AggregationKey. SearchResponse and Aggs
            // are dereferenced without null checks.
            result.AggregationHits = result.SearchResponse.Aggs.ToHitsTuples(result.AggregationKey);

            return result;
        }
    }
}
