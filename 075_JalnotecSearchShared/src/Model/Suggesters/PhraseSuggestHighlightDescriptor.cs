/*
 * Holds the pre and post tags for highlighting phrase suggestions. Each With method sets one tag
 * and returns the same descriptor; a tag that is never set stays null.
 */
namespace Jalnotec.Search.Shared.Model.Suggesters
{
    public class PhraseSuggestHighlightDescriptor : ISearchPhraseSuggestHighlightDescriptor
    {
        public string PreTag { get; set; }

        public string PostTag { get; set; }

        public ISearchPhraseSuggestHighlightDescriptor WithPostTag(string postTag)
        {
            this.PostTag = postTag;
            return this;
        }

        public ISearchPhraseSuggestHighlightDescriptor WithPreTag(string preTag)
        {
            this.PreTag = preTag;
            return this;
        }
    }
}
