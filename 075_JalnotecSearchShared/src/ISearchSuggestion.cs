/*
 * A suggest result exposes read-only options, and each option pairs suggested text with a double
 * score.
 */
using System.Collections.Generic;

namespace Jalnotec.Search.Shared
{
    public interface ISearchSuggestOption<T>
    {
        string Text { get; }

        double Score { get; }
    }

    public interface ISearchSuggest<T>
    {
        IReadOnlyCollection<ISearchSuggestOption<T>> Options { get; }
    }
}
