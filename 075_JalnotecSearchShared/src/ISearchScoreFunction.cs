/*
 * A scoring function that also holds a sequence of child functions.
 */
using System.Collections.Generic;

namespace Jalnotec.Search.Shared
{
    public interface ISearchScoreFunction : ISearchFunction
    {
        IEnumerable<ISearchFunction> Functions { get; }
    }
}
