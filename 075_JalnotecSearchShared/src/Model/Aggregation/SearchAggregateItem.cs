/*
 * One bucket of an aggregation result: its key, an optional document count, and any top-hits
 * sub-aggregations keyed by name.
 */
namespace Jalnotec.Search.Shared.Model.Aggregation
{
    using System.Collections.Generic;

    public class SearchAggregateItem<T> : ISearchAggregateItem<T>
        where T : ISearchObject
    {
        public string Key { get; set; }

        public long? DocCount { get; set; }

        public IDictionary<string, SearchTopHitsAggregate<T>> TopHitAggregations { get; set; }
    }
}
