/*
 * Flattens aggregation results into (key, document count) tuples. It returns null rather than an
 * empty list when the container or the requested aggregation is missing.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Jalnotec.Search.Shared
{
    public static class SearchResponseExtensions
    {
        public static List<Tuple<string, long>> AggregateToHitsTuples<T>(this ISearchAggregationContainer<T> searchAggreates, string key) 
            where T : ISearchObject
        {
            if (searchAggreates == null || !searchAggreates.TryGetValue(key, out var aggregate))
            {
                return null;
            }

            // Keys become text through ToString, and a null DocCount becomes 0.
            return aggregate.Items.Select(k => new Tuple<string, long>(k.Key.ToString(), k.DocCount ?? 0)).ToList();
        }

        public static List<Tuple<string, long>> ToReverseNestedHitsTuples<T>(this ISearchAggregationContainer<T> searchAggreates, string key, string reverseNestedKey) 
            where T : ISearchObject
        {
            if (searchAggreates == null || !searchAggreates.TryGetValue(key, out var aggregate))
            {
                return null;
            }

            // Scans the inner aggregations linearly with ordinal ==, so the dictionary's own
            // comparer is not used. When no key matches, FirstOrDefault yields a pair with a null
            // Value, and the chain returns null.
            return aggregate.Aggregations?.FirstOrDefault(o => o.Key == reverseNestedKey).Value?.Items?.Select(o => new Tuple<string, long>(o.Key, o.DocCount ?? 0)).ToList();
        }
    }
}
