/*
 * Builds the Elasticsearch v7 category index by passing the category repository's
 * GetElasticsearchCategories method, as a method group rather than already loaded data, to the
 * base class's BatchIndexItems along with the "category" label. The build is wrapped in a start
 * message and a completion message.
 */
using System;

namespace Jalnotec.Search.ElasticsearchV7.DocumentTypes.Category.Index
{
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.Search;
    using Jalnotec.Search.ElasticsearchV7.SystemSettings;
    using Jalnotec.Search.Shared;
    using Jalnotec.Search.Shared.Indexers;

    [DependencySystemSetting(
        "SearchGeneral",
        "SearchIndexerName",
        "Elasticsearch v7")]
    public sealed class CategorySearchIndexerElasticsearch : BaseSearchIndexer<ElasticsearchCategory>, IThirdPartyCategorySearchIndexer
    {
        private IElasticsearchCategoryRepository elasticsearchCategoryRepository;

        public CategorySearchIndexerElasticsearch(
            IElasticsearchIndex index,
            ElasticsearchSearchIndexSettings elasticsearchSearchIndexSettings,
            IElasticsearchCategoryRepository elasticsearchCategoryRepository)
            : base(index, elasticsearchSearchIndexSettings)
        {
            this.elasticsearchCategoryRepository = elasticsearchCategoryRepository;
        }

        /// <summary>
        /// Both arguments are optional. A null logMessage only skips the two progress messages,
        /// because of the null-conditional calls. indexName is passed to BatchIndexItems unchanged,
        /// null included.
        /// </summary>
        public void BuildIndex(string indexName = null, System.Action<string> logMessage = null)
        {
            logMessage?.Invoke("ElasticsearchV7- Starting to index categories.");

            this.BatchIndexItems(
                indexName,
                this.elasticsearchCategoryRepository.GetElasticsearchCategories,
                "category",
                logMessage);

            logMessage?.Invoke("ElasticsearchV7- Category index is complete.");
        }
    }
}
