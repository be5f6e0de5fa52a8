/*
 * Builds the phrase-suggester setup for spelling correction, taking its on/off switch and its
 * error and edit limits from the injected search-suggestions settings. Configure returns a
 * delegate rather than a finished suggester, so the settings are read only when the caller applies
 * it to a descriptor.
 */
namespace Jalnotec.Search.Shared.DocumentTypes.Product.Query
{
    using System;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Search.Shared.SystemSettings;

    /// <summary>
    /// Configuration for <see cref="IPhraseSuggestConfiguration"/>.
    /// </summary>
    public class PhraseSuggestConfiguration : IPhraseSuggestConfiguration, IDependency
    {
        protected readonly SearchSuggestionsSettings SearchSuggestionsSettings;

        public PhraseSuggestConfiguration(SearchSuggestionsSettings searchSuggestionsSettings)
        {
            this.SearchSuggestionsSettings = searchSuggestionsSettings;
        }

        public bool Enabled => this.SearchSuggestionsSettings.Enabled;

        public Func<ISearchPhraseSuggesterDescriptor, ISearchPhraseSuggester> Configure(string text, double confidence)
        {
            // Size 1 asks for the single best correction. MaxErrors is converted to double, while
            // MaxEdits is passed as stored. The direct generator reads the same spellingCorrection
            // field with suggest mode Missing, and corrected words are wrapped in a corrected
            // span.
            return ph => ph.WithText(text)
                .WithField("SpellingCorrection".ToCamelCase())
                .WithConfidence(confidence)
                .WithMaxErrors(Convert.ToDouble(this.SearchSuggestionsSettings.MaxErrors))
                .WithSize(1)
                .WithHighlight(o => o
                    .WithPreTag("<span class=\"corrected\">")
                    .WithPostTag("</span>"))
                .WithDirectGenerator(
                    o => o
                    .WithField("SpellingCorrection".ToCamelCase())
                        .WithMaxEdits(this.SearchSuggestionsSettings.MaxEdits)
                        .WithSuggestMode(SearchSuggestMode.Missing));
        }
    }
}
