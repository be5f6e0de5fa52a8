/*
 * Sort options returned with a search result, each with a label, a value and default and selected
 * flags.
 */
using System.Collections.Generic;

namespace Jalnotec.Search.Hawksearch
{
    public class SearchSorting
    {
        public List<SearchSortingItem> Items { get; set; }
    }

    public class SearchSortingItem
    {
        public string Label { get; set; }

        public string Value { get; set; }

        public bool IsDefault { get; set; }

        public bool Selected { get; set; }
    }
}
