/*
 * Builds the index-time analyzer. HTML markup is stripped, a tokenizer chosen by a setting splits
 * the text, and then lowercase, synonym, stop, stemmer and dimensional filters run in that order.
 * This is the same token chain the query analyzer uses, so indexed and searched terms line up.
 */
namespace Jalnotec.Search.ElasticsearchV7.Analyzers
{
	using System.Collections.Generic;

	using Jalnotec.Core.Interfaces.Dependency;
	using Jalnotec.Core.SystemSetting.Groups.Search;

	using Nest;

	using TokenFilters;

	[DependencyName("BraretiaIndexAnalyzer")]
	public sealed class BraretiaIndexAnalyzer : ICustomAnalyzerCreator
	{
		private readonly SearchGeneralSettings searchGeneralSettings;

		public BraretiaIndexAnalyzer(SearchGeneralSettings searchGeneralSettings)
		{
			this.searchGeneralSettings = searchGeneralSettings;
			this.Name = CustomAnalyzers.BraretiaIndexAnalyzer;
		}

		public string Name { get; }

		public ICustomAnalyzer Create()
		{
			// With NonAlphanumericCharacters on, the whitespace tokenizer keeps symbols inside
			// tokens, so "a-b" stays one token. With it off, the standard tokenizer splits "a-b"
			// into "a" and "b".
			string tokenizer = this.searchGeneralSettings.NonAlphanumericCharacters ? "whitespace" : "standard";
			var filters = new List<string>
			{
				"lowercase",
				CustomTokenFilters.BraretiaSynonymFilter,
				CustomTokenFilters.BraretiaStopFilter,
				CustomTokenFilters.BraretiaStemmerFilter,
				CustomTokenFilters.BraretiaDimensionalFilter
			};
			var charFilters = new List<string>
			{
				"html_strip"
			};

			return new CustomAnalyzerDescriptor()
				.Tokenizer(tokenizer)
				.Filters(filters)
				.CharFilters(charFilters);
		}
	}
}
