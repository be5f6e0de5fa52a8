/*
 * Hawksearch implementation of the shared search response for document type T. It carries
 * validity, documents, hits, aggregations, suggestions, the total count, sorting, pagination and
 * debug text.
 */
using System.Collections.Generic;
using Jalnotec.Search.Shared;

namespace Jalnotec.Search.Hawksearch
{
    public class HawksearchSearchResponse<T> : ISearchResponse<T>
        where T : ISearchObject
    {
        public bool IsValid { get; set; }

        public ISearchAggregationContainer<T> Aggregations { get; set; }

        public IReadOnlyCollection<T> Documents { get; set; }

        public int Total { get; set; }

        public IReadOnlyCollection<ISearchHit<T>> Hits { get; set; }

        public IReadOnlyDictionary<string, ISearchSuggest<T>[]> Suggest { get; set; }

        public string DebugInformation { get; set; }

        public SearchSorting Sorting { get; set; }

        public SearchResultPagination Pagination { get; set; }
    }
}
