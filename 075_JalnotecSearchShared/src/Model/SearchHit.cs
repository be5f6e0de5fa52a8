/*
 * One search result: the matched object, its nullable score and an optional explanation.
 */
namespace Jalnotec.Search.Shared.Model
{
    public class SearchHit<T> : ISearchHit<T> where T : ISearchObject
    {
        public T Source { get; set; }

        public double? Score { get; set; }

        public SearchExplanation Explanation { get; set; }
    }
}
