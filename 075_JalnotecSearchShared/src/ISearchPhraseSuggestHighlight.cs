/*
 * Holds settable pre-tag and post-tag strings for phrase suggestion highlighting.
 */
namespace Jalnotec.Search.Shared
{
    public interface ISearchPhraseSuggestHighlight
    {
        string PreTag { get; set; }

        string PostTag { get; set; }
    }
}
