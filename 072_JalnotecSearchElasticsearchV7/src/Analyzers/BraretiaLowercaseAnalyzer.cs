/*
 * Builds an analyzer that splits only on whitespace and lowercases each token, with no char
 * filters. Punctuation therefore stays inside tokens: "Ab-C" becomes "ab-c".
 */
namespace Jalnotec.Search.ElasticsearchV7.Analyzers
{
	using System.Collections.Generic;

	using Jalnotec.Core.Interfaces.Dependency;

	using Nest;

	[DependencyName("BraretiaLowercaseAnalyzer")]
	public sealed class BraretiaLowercaseAnalyzer : ICustomAnalyzerCreator
	{
		public string Name { get; } = CustomAnalyzers.BraretiaLowercaseAnalyzer;

		public ICustomAnalyzer Create()
		{
			var filters = new List<string>
			{
				"lowercase"
			};

			return new CustomAnalyzerDescriptor()
				.Tokenizer("whitespace")
				.Filters(filters);
		}
	}
}
