/*
 * One suggestion candidate, holding the suggested text and its double score.
 */
namespace Jalnotec.Search.Shared.Model
{
    public class SearchSuggestOption<T> : ISearchSuggestOption<T>
    {
        public string Text { get; set; }

        public double Score { get; set; }
    }
}
