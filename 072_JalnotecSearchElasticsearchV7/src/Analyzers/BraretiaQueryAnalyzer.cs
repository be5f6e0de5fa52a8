/*
 * Builds the query-time analyzer with the same tokenizer choice and the same filter chain, in the
 * same order, as the index analyzer, but without html_strip. Changing either list here without the
 * same change there makes query terms drift from indexed terms.
 */
namespace Jalnotec.Search.ElasticsearchV7.Analyzers
{
	using System.Collections.Generic;

	using Jalnotec.Core.Interfaces.Dependency;
	using Jalnotec.Core.SystemSetting.Groups.Search;

	using Nest;

	using TokenFilters;

	[DependencyName("BraretiaQueryAnalyzer")]
	public sealed class BraretiaQueryAnalyzer : ICustomAnalyzerCreator
	{
		private readonly SearchGeneralSettings searchGeneralSettings;

		public BraretiaQueryAnalyzer(SearchGeneralSettings searchGeneralSettings)
		{
			this.searchGeneralSettings = searchGeneralSettings;
			this.Name = CustomAnalyzers.BraretiaQueryAnalyzer;
		}

		public string Name { get; }

		public ICustomAnalyzer Create()
		{
			// The setting is read on each Create call, so the value in effect when index settings
			// are built decides the tokenizer.
			string tokenizer = this.searchGeneralSettings.NonAlphanumericCharacters ? "whitespace" : "standard";
			var filters = new List<string>
			{
				"lowercase",
				CustomTokenFilters.BraretiaSynonymFilter,
				CustomTokenFilters.BraretiaStopFilter,
				CustomTokenFilters.BraretiaStemmerFilter,
				CustomTokenFilters.BraretiaDimensionalFilter
			};

			return new CustomAnalyzerDescriptor()
				.Tokenizer(tokenizer)
				.Filters(filters);
		}
	}
}
