/*
 * Supplies the phrase-suggester setup used for spelling correction on product searches. Its on/off
 * switch, maximum errors and maximum edits come from the search suggestion settings.
 */
namespace Jalnotec.Search.ElasticsearchV7.DocumentTypes.Product.Query
{
    using System;

    using global::Elasticsearch.Net;

    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.SystemSetting.Groups.Search;
    using Jalnotec.Core.SystemSetting;
    using Jalnotec.Search.Shared.SystemSettings;

    using Nest;

    public class PhraseSuggestConfiguration : IPhraseSuggestConfiguration, IDependency
    {
        protected readonly SearchSuggestionsSettings SearchSuggestionsSettings;

        public PhraseSuggestConfiguration(SearchSuggestionsSettings searchSuggestionsSettings)
        {
            this.SearchSuggestionsSettings = searchSuggestionsSettings;
        }

        public bool Enabled => this.SearchSuggestionsSettings.Enabled;

        /// <summary>
        /// Returns a delegate rather than a suggester, so the settings are read when the caller
        /// applies it to a descriptor. Size 1 asks for a single suggestion, and corrected terms are
        /// wrapped in a span with class "corrected". The direct generator reads the same field as
        /// the suggester. SuggestMode.Missing makes it suggest only for terms not found in the
        /// shard's index.
        /// </summary>
        public Func<PhraseSuggesterDescriptor<ElasticsearchProduct>, IPhraseSuggester> Configure(string text, double confidence)
        {
            return ph => ph
                .Text(text)
                .Field("SpellingCorrection".ToCamelCase())
                .Analyzer("braretiaLowercaseAnalyzer")
                .Confidence(confidence)
                .MaxErrors(Convert.ToDouble(this.SearchSuggestionsSettings.MaxErrors))
                .Size(1)
                .Highlight(o => o
                    .PreTag("<span class=\"corrected\">")
                    .PostTag("</span>")
                )
                .DirectGenerator(o => o
                    .Field("SpellingCorrection".ToCamelCase())
                    .MaxEdits(this.SearchSuggestionsSettings.MaxEdits)
                    .SuggestMode(SuggestMode.Missing)
                );
        }
    }
}
