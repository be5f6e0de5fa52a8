/*
 * Builds the analyzer for dimension text. Three char filters rewrite the raw text, whitespace
 * splits it into tokens, and then lowercase plus two custom token filters run on each token.
 */
namespace Jalnotec.Search.ElasticsearchV7.Analyzers
{
	using System.Collections.Generic;

	using Jalnotec.Core.Interfaces.Dependency;

	using Nest;

	using CharFilters;

	using TokenFilters;

	[DependencyName("BraretiaDimensionalAnalyzer")]
	public sealed class BraretiaDimensionalAnalyzer : ICustomAnalyzerCreator
	{
		public string Name { get; } = CustomAnalyzers.BraretiaDimensionalAnalyzer;

		public ICustomAnalyzer Create()
		{
			var filters = new List<string>
			{
				"lowercase",
				CustomTokenFilters.BraretiaDimensionalFilter,
				CustomTokenFilters.BraretiaFractionalFilter
			};

			// Char filters run in list order. The decimal step first turns " .5in" into " 0.5in",
			// so the size pattern, which needs a leading digit, can split it into "0.5 in". The
			// mixed-number mapping runs last and joins "1 1/2" into "1-1/2", so the whitespace
			// tokenizer keeps it as one token.
			var charFilters = new List<string>
			{
				CustomCharFilters.BraretiaDecimalPointPatternReplaceCharFilter,
				CustomCharFilters.BraretiaSizePatternReplaceCharFilter,
				CustomCharFilters.BraretiaMixedNumberMappingCharFilter
			};

			return new CustomAnalyzerDescriptor()
				.CharFilters(charFilters)
				.Tokenizer("whitespace")
				.Filters(filters);
		}
	}
}
