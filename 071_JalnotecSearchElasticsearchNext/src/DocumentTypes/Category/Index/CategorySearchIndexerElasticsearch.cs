/*
 * Builds the category search index by passing the repository's category source to the inherited
 * batch-indexing routine. It reports start and completion through an optional log callback. The
 * attribute ties the class to the SearchGeneral setting SearchIndexerName with the value
 * ElasticsearchNext.
 */
using System;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Search;
using Jalnotec.Search.ElasticsearchNext.SystemSettings;

namespace Jalnotec.Search.ElasticsearchNext.DocumentTypes.Category.Index
{
    [DependencySystemSetting("SearchGeneral", "SearchIndexerName", "ElasticsearchNext")]
    public sealed class CategorySearchIndexerElasticsearch : BaseSearchIndexer<ElasticsearchCategory>, ICategorySearchIndexer
    {
        /// <summary>
        /// Supplies the categories to index, read only through the method group handed to the base
        /// class.
        /// </summary>
        private readonly IElasticsearchCategoryRepository elasticsearchCategoryRepository;

        public CategorySearchIndexerElasticsearch(IElasticsearchIndex index, ElasticsearchSearchIndexSettings elasticsearchSearchIndexSettings, IElasticsearchCategoryRepository elasticsearchCategoryRepository) :
            base(index, elasticsearchSearchIndexSettings)
        {
            this.elasticsearchCategoryRepository = elasticsearchCategoryRepository;
        }

        /// <summary>
        /// Both arguments are optional. A null indexName is passed to the base class unchanged, and
        /// a null logMessage skips both progress messages.
        /// </summary>
        public void BuildIndex(string indexName = null, Action<string> logMessage = null)
        {
            if (logMessage != null)
            {
                logMessage("ElasticsearchNext- Starting to index categories.");
            }

            // The repository method is passed uncalled, so categories are fetched inside
            // BatchIndexItems rather than here.
            this.BatchIndexItems(indexName, this.elasticsearchCategoryRepository.GetElasticsearchCategories, "category", logMessage, true, false);

            if (logMessage != null)
            {
                logMessage("ElasticsearchNext- Category index is complete.");
            }
        }
    }
}
