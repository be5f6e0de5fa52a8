/*
 * Facets returned with a search result, and their values.
 */
using System.Collections.Generic;

namespace Jalnotec.Search.Hawksearch
{
    public class SearchResultFacet
    {
        public string Name { get; set; }

        public string Field { get; set; }

        public string FieldType { get; set; }

        public string FacetType { get; set; }

        public string DisplayType { get; set; }

        public int MaxCount { get; set; }

        public int MinHitCount { get; set; }

        public string ParamName { get; set; }

        public string SortBy { get; set; }

        /// <summary>
        /// Each value can hold child values, so hierarchical facets form a tree.
        /// </summary>
        public List<SearchResultFacetValue> Values { get; set; }
    }

    public class SearchResultFacetValue
    {
        public string Label { get; set; }

        public string Value { get; set; }

        public int Count { get; set; }

        /// <summary>
        /// Nests values of the same type to any depth.
        /// </summary>
        public List<SearchResultFacetValue> Children { get; set; }
    }
}
