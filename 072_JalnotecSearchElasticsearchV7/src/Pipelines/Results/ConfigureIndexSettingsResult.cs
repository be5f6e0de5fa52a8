/*
 * Collects everything the index builder needs. This covers two property visitors, four kinds of
 * custom creator collections, a default analyzer name and four mapping document types. Pipes each
 * assign their own properties, and a property stays null unless some pipe sets it.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Search.ElasticsearchV7.Analyzers;
using Jalnotec.Search.ElasticsearchV7.CharFilters;
using Jalnotec.Search.ElasticsearchV7.DocumentTypes.Category.Index;
using Jalnotec.Search.ElasticsearchV7.DocumentTypes.Product.Index;
using Jalnotec.Search.ElasticsearchV7.TokenFilters;
using Jalnotec.Search.ElasticsearchV7.Tokenizers;

namespace Jalnotec.Search.ElasticsearchV7.Pipelines.Results
{
	public class ConfigureIndexSettingsResult : PipeResultBase
	{
		public IElasticSearchCategoryPropertyVisitor ElasticSearchCategoryPropertyVisitor { get; set; }

		public IElasticSearchProductPropertyVisitor ElasticSearchProductPropertyVisitor { get; set; }

		/// <summary>
		/// The pipes shown assign injected arrays here, so these collections are fixed-size and Add
		/// or Remove on them throws.
		/// </summary>
		public ICollection<ICustomAnalyzerCreator> CustomAnalyzerCreators { get; set; }

		public ICollection<ICustomTokenFilterCreator> CustomTokenFilterCreators { get; set; }

		public ICollection<ICustomCharFilterCreator> CustomCharFilterCreators { get; set; }

		public ICollection<ICustomTokenizerCreator> CustomTokenizerCreators { get; set; }

		/// <summary>
		/// Preset here rather than by a pipe; it keeps this value unless a pipe overwrites it.
		/// </summary>
		public string DefaultAnalyzerName { get; set; } = "braretiaIndexAnalyzer";

		public Type CategoryMappingType { get; set; }

		public Type ContentMappingType { get; set; }

		public Type ProductMappingType { get; set; }

		public Type DynamicPersonalizationEventMappingType { get; set; }
	}
}
