/*
 * Folds the keyed filter aggregations gathered in AllAggregations into the single
 * CombinedAggregation container, one named filter aggregation per entry, and only for faceted
 * searches. PerformAggregationSearch later attaches that container to its aggregation request, and
 * the Process*Aggregation pipes read the buckets back by name.
 */
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Results;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Interfaces.Data;
using Nest;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Pipes.RunProductSearch
{
    public sealed class CombineAggregations : IPipe<RunProductSearchParameter, RunProductSearchResult>
    {
        /// <summary>
        /// Position within the pipe run order
        /// </summary>
        public int Order => 1400;

        public RunProductSearchResult Execute(IUnitOfWork unitOfWork, RunProductSearchParameter parameter, RunProductSearchResult result)
        {
            if (!parameter.ProductSearchParameter.DoFacetedSearches)
            {
                return result;
            }

            // Entries with a null key are dropped, because each aggregation is registered in the
            // request under its key. With no remaining entries, CombinedAggregation keeps its
            // previous value.
            IEnumerable<KeyValuePair<string, System.Func<FilterAggregationDescriptor<ElasticsearchProduct>, IFilterAggregation>>>
                filteredAggregations = result.AllAggregations.Where(o => o.Key != null);

            foreach (var agg in filteredAggregations)
            {
                // Each Filter call adds to the container and the result is stored back, so keys
                // "brands" and "categories" leave two named aggregations in it.
                result.CombinedAggregation = result.CombinedAggregation.Filter(agg.Key, agg.Value);
            }

            return result;
        }
    }
}
