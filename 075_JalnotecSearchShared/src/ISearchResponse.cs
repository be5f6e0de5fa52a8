/*
 * Carries a validity flag, a total count, documents and scored hits, aggregations, suggestions
 * keyed by name as arrays, and debug text.
 */
using System.Collections.Generic;

namespace Jalnotec.Search.Shared
{
    public interface ISearchResponse<T> where T : ISearchObject
    {
        bool IsValid { get; }

        ISearchAggregationContainer<T> Aggregations { get; }

        IReadOnlyCollection<T> Documents { get; }

        int Total { get; }

        IReadOnlyCollection<ISearchHit<T>> Hits { get; }

        IReadOnlyDictionary<string, ISearchSuggest<T>[]> Suggest { get; }

        string DebugInformation { get; }
    }
}
