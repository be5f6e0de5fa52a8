/*
 * Collects what the configure-index-settings pipes produce: property visitors, custom analyzer,
 * token filter and tokenizer creators, document mapping types and a default analyzer name. Each
 * pipe sets its own properties and returns the same object to the next.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Search.ElasticsearchNext.Analyzers;
using Jalnotec.Search.ElasticsearchNext.DocumentTypes.Category.Index;
using Jalnotec.Search.ElasticsearchNext.DocumentTypes.Product.Index;
using Jalnotec.Search.ElasticsearchNext.TokenFilters;
using Jalnotec.Search.ElasticsearchNext.Tokenizers;

namespace Jalnotec.Search.ElasticsearchNext.Pipelines.Results
{
	public class ConfigureIndexSettingsResult : PipeResultBase
	{
		public IElasticSearchCategoryPropertyVisitor ElasticSearchCategoryPropertyVisitor { get; set; }

		public IElasticSearchProductPropertyVisitor ElasticSearchProductPropertyVisitor { get; set; }

		/// <summary>
		/// Stays null until the matching pipe runs, and those pipes store fixed-size arrays here.
		/// </summary>
		public ICollection<ICustomAnalyzerCreator> CustomAnalyzerCreators { get; set; }

		public ICollection<ICustomTokenFilterCreator> CustomTokenFilterCreators { get; set; }

		public ICollection<ICustomTokenizerCreator> CustomTokenizerCreators { get; set; }

		public Type CategoryMappingType { get; set; }

		public Type ContentMappingType { get; set; }

		public Type ProductMappingType { get; set; }

		public Type DynamicPersonalizationEventMappingType { get; set; }

		/// <summary>
		/// Starts as braretiaIndexAnalyzer unless a pipe assigns another name.
		/// </summary>
		public string DefaultAnalyzerName { get; set; } = "braretiaIndexAnalyzer";
	}
}
