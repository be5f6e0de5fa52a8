/*
 * Builds a phrase suggester for spelling corrections on product searches, with its error and edit
 * limits taken from SearchSuggestionsSettings.
 */
using System;
using Elasticsearch.Net;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Search.Elasticsearch.SystemSettings;
using Nest;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query
{
	public class PhraseSuggestConfiguration : IPhraseSuggestConfiguration, IDependency
	{
		protected readonly SearchSuggestionsSettings SearchSuggestionsSettings;

		public PhraseSuggestConfiguration(SearchSuggestionsSettings searchSuggestionsSettings)
		{
			SearchSuggestionsSettings = searchSuggestionsSettings;
		}

		public bool Enabled => SearchSuggestionsSettings.Enabled;

		/// <summary>
		/// Returns a function rather than a suggester, so text and confidence are captured here and
		/// applied when the suggest request is built. Size(1) keeps only the best suggestion, and
		/// corrected terms are wrapped in a span with the class corrected.
		/// </summary>
		public Func<PhraseSuggesterDescriptor<ElasticsearchProduct>, IPhraseSuggester> Configure(string text, double confidence)
		{
			return ph =>
				ph.Text(text)
						.Field(nameof(ElasticsearchProduct.SpellingCorrection)
						.ToCamelCase())
						.Analyzer("braretiaLowercaseAnalyzer")
						.Confidence(confidence)
						.MaxErrors(Convert.ToDouble(SearchSuggestionsSettings.MaxErrors))
						.Size(1)
						.Highlight(o => o.PreTag("<span class=\"corrected\">").PostTag("</span>"))
						.DirectGenerator(
							o => o.Field(nameof(ElasticsearchProduct.SpellingCorrection).ToCamelCase())
								.MaxEdits(SearchSuggestionsSettings.MaxEdits)
								.SuggestMode(SuggestMode.Missing));
		}
	}
}
