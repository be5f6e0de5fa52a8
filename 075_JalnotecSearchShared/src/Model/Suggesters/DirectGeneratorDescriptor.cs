/*
 * Fluent setter object for a direct generator's field, edit limit and suggest mode. Each With
 * method writes one property and returns this descriptor as the interface, so calls chain.
 */
using Jalnotec.Search.Shared.DocumentTypes.Product.Query;

namespace Jalnotec.Search.Shared.Model.Suggesters
{
    public class DirectGeneratorDescriptor : ISearchDirectGeneratorDescriptor
    {
        public string Field { get; set; }

        /// <summary>
        /// Stays 0 until WithMaxEdits or the setter assigns a value.
        /// </summary>
        public int MaxEdits { get; set; }

        public SearchSuggestMode SuggestMode { get; set; }

        public ISearchDirectGeneratorDescriptor WithField(string field)
        {
            this.Field = field;
            return this;
        }

        public ISearchDirectGeneratorDescriptor WithMaxEdits(int maxEdits)
        {
            this.MaxEdits = maxEdits;
            return this;
        }

        public ISearchDirectGeneratorDescriptor WithSuggestMode(SearchSuggestMode suggestMode)
        {
            this.SuggestMode = suggestMode;
            return this;
        }
    }
}
