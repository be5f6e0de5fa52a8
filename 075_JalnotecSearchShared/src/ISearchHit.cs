/*
 * One search hit: the source document, a nullable score and an explanation.
 */
using Jalnotec.Search.Shared.Model;

namespace Jalnotec.Search.Shared
{
    public interface ISearchHit<T> where T : ISearchObject
    {
        T Source { get; }

        double? Score { get; }

        SearchExplanation Explanation { get; }
    }
}
