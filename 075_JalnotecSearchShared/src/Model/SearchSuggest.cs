/*
 * Holds the read-only list of options returned for one suggestion.
 */
using System.Collections.Generic;

namespace Jalnotec.Search.Shared.Model
{
    public class SearchSuggest<T> : ISearchSuggest<T>
    {
        public IReadOnlyCollection<ISearchSuggestOption<T>> Options { get; set; }
    }
}
