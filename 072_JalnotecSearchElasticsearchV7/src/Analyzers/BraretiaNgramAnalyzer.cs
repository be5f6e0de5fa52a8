/*
 * Builds an analyzer that runs the custom ngram tokenizer and then lowercases each gram. When
 * ngrams are disabled by setting, it builds nothing.
 */
namespace Jalnotec.Search.ElasticsearchV7.Analyzers
{
	using System.Collections.Generic;

	using Jalnotec.Core.Interfaces.Dependency;

	using Jalnotec.Search.ElasticsearchV7.SystemSettings;
	using Jalnotec.Search.ElasticsearchV7.Tokenizers;

	using Nest;

	[DependencyName("BraretiaNgramAnalyzer")]
	public sealed class BraretiaNgramAnalyzer : ICustomAnalyzerCreator
	{
		private readonly ElasticsearchSearchIndexSettings elasticsearchSearchIndexSettings;

		public BraretiaNgramAnalyzer(ElasticsearchSearchIndexSettings elasticsearchSearchIndexSettings)
		{
			this.elasticsearchSearchIndexSettings = elasticsearchSearchIndexSettings;
			this.Name = CustomAnalyzers.BraretiaNgramAnalyzer;
		}

		public string Name { get; }

		public ICustomAnalyzer Create()
		{
			// When EnableNgram is false, Create returns null instead of a descriptor. A caller
			// collecting analyzers gets null for this name and has to tolerate it.
			if (!this.elasticsearchSearchIndexSettings.EnableNgram)
			{
				return null;
			}

			var filters = new List<string>
			{
				"lowercase"
			};

			return new CustomAnalyzerDescriptor()
				.Tokenizer(CustomTokenizers.BraretiaNgramTokenizer)
				.Filters(filters);
		}
	}
}
