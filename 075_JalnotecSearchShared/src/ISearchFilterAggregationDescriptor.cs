/*
 * Fluent builder for a filter aggregation: the filter and the aggregations are each supplied as a
 * selector that receives a descriptor or container and returns the built part.
 */
using System;
using Jalnotec.Search.Shared.Model.Aggregation;

namespace Jalnotec.Search.Shared
{
    public interface ISearchFilterAggregationDescriptor<T> : ISearchFilterAggregation<T> where T : ISearchObject
    {
        ISearchFilterAggregationDescriptor<T> WithFilter(Func<ISearchDescriptor<T>, SearchQuery> selector);

        ISearchFilterAggregationDescriptor<T> WithAggregations(Func<AggregationContainer<T>, ISearchAggregationContainer<T>> selector);
    }
}
