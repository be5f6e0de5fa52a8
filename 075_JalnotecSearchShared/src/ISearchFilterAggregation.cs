/*
 * Exposes a filter query and named aggregation containers over search objects of type T.
 */
using System.Collections.Generic;

namespace Jalnotec.Search.Shared
{
    public interface ISearchFilterAggregation<T> where T : ISearchObject
    {
        SearchQuery Filter { get; }

        IDictionary<string, ISearchAggregationContainer<T>> Aggregations { get; }
    }
}
