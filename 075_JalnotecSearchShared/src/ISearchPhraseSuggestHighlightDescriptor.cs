/*
 * Fluent form of the highlight settings, in which each With method returns the descriptor for
 * chaining.
 */
namespace Jalnotec.Search.Shared
{
    public interface ISearchPhraseSuggestHighlightDescriptor : ISearchPhraseSuggestHighlight
    {
        ISearchPhraseSuggestHighlightDescriptor WithPreTag(string preTag);

        ISearchPhraseSuggestHighlightDescriptor WithPostTag(string postTag);
    }
}
