/*
 * Builds the facet aggregation request for the product facet search and stores it as
 * AggregationSearchDescriptor for PerformSearch to send. A filter aggregation restricted by
 * CombinedFilter wraps a terms aggregation on FacetField, sorted by term according to the
 * requested direction. The query part uses Query if present, with CombinedFilter as a non-scoring
 * filter. Only aggregations are requested, never documents.
 */
using System.Linq;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Results;
using Nest;
using ElasticsearchSearchDescriptor = Nest.SearchDescriptor<Jalnotec.Search.Elasticsearch.DocumentTypes.Product.ElasticsearchProduct>;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Pipes.RunProductFacetSearch
{
    public sealed class FormAggregation : IPipe<RunProductFacetSearchParameter, RunProductFacetSearchResult>
    {
        /// <summary>
        /// Upper bound on terms buckets, set high enough that a facet field's distinct values are
        /// not cut off in practice.
        /// </summary>
        private const int MaximumCategoryFacets = 1000000;

        public int Order
        {
            get { return 700; }
        }

        public RunProductFacetSearchResult Execute(IUnitOfWork unitOfWork, RunProductFacetSearchParameter parameter, RunProductFacetSearchResult result)
        {
            // The same key names the outer filter aggregation and the inner terms aggregation.
            // ProcessAggregation later reads the response by this key.
            result.AggregationKey = "facet";

            var ascending = parameter.ProductFacetSearchParameter.SortAscending;

            // Ordering on "_term" sorts buckets alphabetically by value rather than by document
            // count. FacetField comes from GetFacetField and is camel-cased to match the indexed
            // field names.
            result.Aggregation = f => f
                .Filter(fd => result.CombinedFilter)
                .Aggregations(ad => ad
                    .Terms(result.AggregationKey, tt => tt.Field(result.FacetField.ToCamelCase()).Order(new TermsOrder {Key = "_term", Order = ascending ? SortOrder.Ascending : SortOrder.Descending}).Size(MaximumCategoryFacets))
                    );

            // Adds the filter aggregation to whatever AggregationContainer already holds instead
            // of replacing it.
            result.AggregationContainer = result.AggregationContainer.Filter(result.AggregationKey, result.Aggregation);

            // Without a Query, the search matches everything that passes CombinedFilter.
            result.AggregationSearchDescriptor = result.Query != null
                ? new ElasticsearchSearchDescriptor().Query(q => result.Query && +result.CombinedFilter)
                : new ElasticsearchSearchDescriptor().Query(q => +result.CombinedFilter);

            // NEST descriptor methods modify the stored descriptor in place, so dropping the
            // return value still applies Aggregations and Size(0).
            result.AggregationSearchDescriptor
                .Aggregations(o => result.AggregationContainer)
                .Size(0);

            return result;
        }
    }
}
