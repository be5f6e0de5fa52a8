/*
 * Paging state of a search result, and the page-size options offered.
 */
using System.Collections.Generic;

namespace Jalnotec.Search.Hawksearch
{
    public class SearchResultPagination
    {
        public int NofResults { get; set; }

        public int CurrentPage { get; set; }

        public int MaxPerPage { get; set; }

        public int NofPages { get; set; }

        /// <summary>
        /// Each item describes one page-size choice, with selected and default flags.
        /// </summary>
        public List<SearchResultPaginationItem> Items { get; set; }
    }

    public class SearchResultPaginationItem
    {
        public string Label { get; set; }

        public int PageSize { get; set; }

        public bool Selected { get; set; }

        public bool Default { get; set; }
    }
}
