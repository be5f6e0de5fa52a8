/*
 * Builds the phrase suggester used for spelling correction on products, with its limits taken from
 * SearchSuggestionsSettings. Configure returns a lambda that NEST applies to its descriptor, so
 * the settings are read each time a suggester is built.
 */
using System;

using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Search.Shared.SystemSettings;

using Nest;

namespace Jalnotec.Search.ElasticsearchNext.DocumentTypes.Product.Query
{
    public class PhraseSuggestConfiguration : IPhraseSuggestConfiguration, IDependency
    {
        protected readonly SearchSuggestionsSettings SearchSuggestionsSettings;

        public bool Enabled => this.SearchSuggestionsSettings.Enabled;

        public PhraseSuggestConfiguration(SearchSuggestionsSettings searchSuggestionsSettings)
        {
            this.SearchSuggestionsSettings = searchSuggestionsSettings;
        }

        public Func<PhraseSuggesterDescriptor<ElasticsearchProduct>, IPhraseSuggester> Configure(string text, double confidence)
        {
            // Size(1) keeps only the best correction, and the highlight wraps corrected words in a
            // span. In Elasticsearch, a MaxErrors value below 1 is a fraction of the terms,
            // otherwise a count. SuggestMode.Missing generates candidates only for terms not found
            // in the index.
            return ph => ph.Text(text).Field("SpellingCorrection".ToCamelCase()).Analyzer("braretiaLowercaseAnalyzer")
                .Confidence(confidence)
                .MaxErrors(Convert.ToDouble(this.SearchSuggestionsSettings.MaxErrors))
                .Size(1)
                .Highlight(o => o.PreTag("<span class=\"corrected\">").PostTag("</span>"))
                .DirectGenerator(
                    o => o.Field("SpellingCorrection".ToCamelCase()).MaxEdits(this.SearchSuggestionsSettings.MaxEdits)
                        .SuggestMode(global::Elasticsearch.Net.SuggestMode.Missing));
        }
    }
}
