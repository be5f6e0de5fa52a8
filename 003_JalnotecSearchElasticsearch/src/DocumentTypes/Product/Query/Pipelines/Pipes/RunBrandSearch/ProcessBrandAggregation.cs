/*
 * Pulls the per-brand top-hit aggregates out of the brand search response. If the response has no
 * aggregations, it stops the pipeline early. Otherwise it looks for a single-bucket aggregate
 * named "brandName" wrapping a bucket aggregate of the same name. From each keyed bucket it takes
 * the sub-aggregate "brandName_top_hits". The resulting lazy sequence goes into TopHitsAggregates
 * for ProcessTopHitsAggregates to read.
 */
using System.Linq;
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

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Pipes.RunBrandSearch
{
    public sealed class ProcessBrandAggregation : IPipe<RunBrandSearchParameter, RunBrandSearchResult>
    {
        public int Order
        {
            get { return 1100; }
        }

        public RunBrandSearchResult Execute(IUnitOfWork unitOfWork, RunBrandSearchParameter parameter, RunBrandSearchResult result)
        {
            // The null-conditionals make a null response or a null Aggs fall into the early exit
            // below instead of throwing.
            var aggregations = result.AggregationSearchResponse?.Aggs?.Aggregations;

            if (aggregations == null || aggregations.Any() == false)
            {
                // Sets ExitPipeline and returns with TopHitsAggregates untouched.
                result.ExitPipeline = true;
                return result;
            }

            var singleBucketAggregate = aggregations["brandName"] as SingleBucketAggregate;
            // If either "brandName" level is absent or has an unexpected type, TopHitsAggregates
            // is left as it was.
            if (singleBucketAggregate != null && singleBucketAggregate.Aggregations.ContainsKey("brandName"))
            {
                var bucketAggregate = singleBucketAggregate.Aggregations["brandName"] as BucketAggregate;
                if (bucketAggregate != null)
                {
                    // Any bucket that is not a KeyedBucket<object> becomes null here rather than
                    // being dropped.
                    var keyedBuckets = bucketAggregate.Items
                        .Select(o => o as KeyedBucket<object>);

                    // This Select is deferred and is evaluated each time it is enumerated. Null
                    // buckets yield null aggregates, which ProcessTopHitsAggregates skips through
                    // its null-conditional.
                    result.TopHitsAggregates = keyedBuckets
                        .Select(o => o?.Aggregations["brandName_top_hits"] as TopHitsAggregate);
                }
            }

            return result;
        }
    }
}
