/*
 * Fluent builder for phrase suggesters. It combines the suggester settings with the generic
 * field-and-size builder typed to itself, so every With call returns this descriptor.
 */
using System;

namespace Jalnotec.Search.Shared
{
    public interface ISearchPhraseSuggesterDescriptor : ISearchPhraseSuggester, ISearchSuggesterDescriptor<ISearchPhraseSuggesterDescriptor>
    {
        ISearchPhraseSuggesterDescriptor WithText(string text);

        ISearchPhraseSuggesterDescriptor WithConfidence(double confidence);

        ISearchPhraseSuggesterDescriptor WithMaxErrors(double maxErrors);

        ISearchPhraseSuggesterDescriptor WithHighlight(Func<ISearchPhraseSuggestHighlightDescriptor, ISearchPhraseSuggestHighlight> selector);

        /// <summary>
        /// Takes any number of generator selectors through params, one per direct generator.
        /// </summary>
        ISearchPhraseSuggesterDescriptor WithDirectGenerator(params Func<ISearchDirectGeneratorDescriptor, ISearchDirectGenerator>[] generators);
    }
}
