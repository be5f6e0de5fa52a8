/*
 * Search result returned by Hawksearch, and the wrapper that pairs each document with its id and
 * score.
 */
using System.Collections.Generic;

namespace Jalnotec.Search.Hawksearch
{
    public class SearchResult<T>
    {
        public bool Success { get; set; }

        public SearchResultPagination Pagination { get; set; }

        public string Keyword { get; set; }

        public SearchSorting Sorting { get; set; }

        public string AdjustedKeyword { get; set; }

        public int SearchDuration { get; set; }

        /// <summary>
        /// The lists start out empty, so they are never null unless a caller sets them to null.
        /// </summary>
        public List<SearchDocument<T>> Results { get; set; } = new List<SearchDocument<T>>();

        public List<SearchResultFacet> Facets { get; set; } = new List<SearchResultFacet>();

        public List<string> DidYouMean { get; set; } = new List<string>();

        public List<string> QueryValidationErrors { get; set; } = new List<string>();
    }

    /// <summary>
    /// Wraps one typed document with its document id and a float score.
    /// </summary>
    public class SearchDocument<T>
    {
        public string DocId { get; set; }

        public float Score { get; set; }

        public T Document { get; set; }
    }
}
