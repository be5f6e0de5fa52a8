/*
 * Builds the category search index by passing the base indexer's batch routine the repository's
 * category-fetching method, the label "category" and an optional logger, and reports the start and
 * end of the run through that logger.
 */
using System;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Search;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Category.Index
{
	/// <summary>
	/// Ties this implementation to the value "Elasticsearch" of the SearchIndexerName setting in
	/// the SearchGeneral group.
	/// </summary>
	[DependencySystemSetting("SearchGeneral", "SearchIndexerName", "Elasticsearch")]
	public sealed class CategorySearchIndexerElasticsearch : BaseSearchIndexer<ElasticsearchCategory>, ICategorySearchIndexer
	{
		private readonly IElasticsearchCategoryRepository _elasticsearchCategoryRepository;

		public CategorySearchIndexerElasticsearch(
			IElasticsearchIndex index,
			SystemSettings.SearchIndexSettings searchIndexSettings,
			IElasticsearchCategoryRepository elasticsearchCategoryRepository) 
			: base(index, searchIndexSettings)
		{
			_elasticsearchCategoryRepository = elasticsearchCategoryRepository;
		}

		public void BuildIndex(string indexName = null, Action<string> logMessage = null)
		{
			// The null-conditional call lets callers omit logMessage entirely.
			logMessage?.Invoke("Starting to index categories.");

			// The method group is passed without being invoked, so the base routine decides when
			// to fetch categories. A null indexName is passed through unchanged.
			BatchIndexItems(
				indexName,
				_elasticsearchCategoryRepository.GetElasticsearchCategories,
				"category",
				logMessage,
				true);

			logMessage?.Invoke("Category index is complete.");
		}
	}
}
