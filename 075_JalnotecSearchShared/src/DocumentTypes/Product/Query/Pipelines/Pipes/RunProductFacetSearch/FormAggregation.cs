/*
 * Builds the facet aggregation request. It creates a filter aggregation, keyed by the camel-cased
 * facet field, that restricts documents to CombinedFilter and nests a terms aggregation on that
 * same field. It needs FacetField and CombinedFilter from earlier pipes. It leaves
 * AggregationSearchDescriptor ready for PerformSearch.
 */
using System.Linq;

using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Search.Enums;
using Jalnotec.Search.Shared.Model;
using Jalnotec.Search.Shared.Model.Aggregation;

namespace Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Pipes.RunProductFacetSearch
{
    using DocumentTypes.Product.Query.Pipelines.Parameters;
    using DocumentTypes.Product.Query.Pipelines.Results;

    public sealed class FormAggregation : IPipe<RunProductFacetSearchParameter, RunProductFacetSearchResult>
    {
        /// <summary>
        /// Passed as the terms aggregation size, capping the returned buckets at one million.
        /// </summary>
        private const int MaximumCategoryFacets = 1000000;

        public int Order => 700;

        public RunProductFacetSearchResult Execute(
            IUnitOfWork unitOfWork,
            RunProductFacetSearchParameter parameter,
            RunProductFacetSearchResult result)
        {
            result.AggregationKey = result.FacetField.ToCamelCase();

            var sortAscending = parameter.ProductFacetSearchParameter.SortAscending;

            // The lambdas capture result, so CombinedFilter and FacetField are read whenever they
            // are invoked, not at this line. Buckets are ordered by "_term": SortAscending true
            // gives ascending order, false descending.
            result.Aggregation = f => f.WithFilter(fd => result.CombinedFilter)
                .WithAggregations(ad => ad.WithTerm(result.AggregationKey, tt => tt.WithField(result.FacetField.ToCamelCase())
                    .WithOrder(new SearchTermsOrder { Key = "_term", Order = sortAscending ? SortOrder.Ascending : SortOrder.Descending })
                    .WithSize(MaximumCategoryFacets)));

            // The outer filter aggregation and the inner terms aggregation share AggregationKey,
            // which ProcessAggregation later uses to read the buckets back.
            result.AggregationContainer = result.AggregationContainer.WithFilter(result.AggregationKey, result.Aggregation);

            // Without a Query the search is the filter alone; with one, the query and the filter
            // are ANDed.
            result.AggregationSearchDescriptor = result.Query != null
                ? new SearchDescriptor<ISearchProductObject>()
                    .WithQuery(q => result.SearchQueryBuilder.MakeBooleanQuery(new[] { result.Query, result.SearchQueryBuilder.MakeBooleanQueryFilter(result.CombinedFilter) }.ToList(), Operation.And))
                : new SearchDescriptor<ISearchProductObject>()
                    .WithQuery(q => result.SearchQueryBuilder.MakeBooleanQueryFilter(result.CombinedFilter));

            result.AggregationSearchDescriptor.WithAggregations(o => result.AggregationContainer).WithSize(0);

            return result;
        }
    }
}
