/*
 * Fluent builder for a direct generator: each With method takes one setting, either field, maximum
 * edits or suggest mode, and returns the descriptor so calls can be chained.
 */
using Jalnotec.Search.Shared.DocumentTypes.Product.Query;

namespace Jalnotec.Search.Shared
{
    public interface ISearchDirectGeneratorDescriptor : ISearchDirectGenerator
    {
        ISearchDirectGeneratorDescriptor WithField(string field);

        ISearchDirectGeneratorDescriptor WithMaxEdits(int maxEdits);

        ISearchDirectGeneratorDescriptor WithSuggestMode(SearchSuggestMode suggestMode);
    }
}
