/*
 * Collects the two parts of a filter aggregation: a SearchQuery built against a fresh
 * SearchDescriptor<T>, and optional sub-aggregations built in a fresh AggregationContainer<T>.
 * Each method overwrites its part and returns the same descriptor, so a repeated call keeps only
 * the last value.
 */
using System;
using System.Collections.Generic;

namespace Jalnotec.Search.Shared.Model.Aggregation
{
    internal class FilterAggregationDescriptor<T> : ISearchFilterAggregationDescriptor<T> where T : ISearchObject
    {
        public SearchQuery Filter { get; private set; }

        public IDictionary<string, ISearchAggregationContainer<T>> Aggregations { get; private set; }

        public ISearchFilterAggregationDescriptor<T> WithAggregations(Func<AggregationContainer<T>, ISearchAggregationContainer<T>> selector)
        {
            this.Aggregations = selector.Invoke(new AggregationContainer<T>());

            return this;
        }

        public ISearchFilterAggregationDescriptor<T> WithFilter(Func<ISearchDescriptor<T>, SearchQuery> selector)
        {
            this.Filter = selector.Invoke(new SearchDescriptor<T>());
            return this;
        }
    }
}
