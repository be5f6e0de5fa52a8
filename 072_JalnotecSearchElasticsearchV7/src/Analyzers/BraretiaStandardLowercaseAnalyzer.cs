/*
 * Builds an analyzer that uses the standard tokenizer, which splits on punctuation as well as
 * spaces, then lowercases each token. For example, "Ab-C" yields "ab" and "c".
 */
namespace Jalnotec.Search.ElasticsearchV7.Analyzers
{
	using System.Collections.Generic;

	using Jalnotec.Core.Interfaces.Dependency;

	using Nest;

	[DependencyName("braretiaStandardLowercaseAnalyzer")]
	public sealed class BraretiaStandardLowercaseAnalyzer : ICustomAnalyzerCreator
	{
		public string Name { get; } = CustomAnalyzers.BraretiaStandardLowercaseAnalyzer;

		public ICustomAnalyzer Create()
		{
			var filters = new List<string>
			{
				"lowercase"
			};
			return new CustomAnalyzerDescriptor()
				.Tokenizer("standard")
				.Filters(filters);
		}
	}
}
