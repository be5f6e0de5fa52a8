/*
 * Fills the content index by handing the base class's batch indexer a delegate that reads content
 * documents from the repository. The attribute ties this class to the Elasticsearch value of the
 * SearchGeneral SearchIndexerName setting.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Search;
using Jalnotec.Search.Elasticsearch.SystemSettings;
using Nest;
using System;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Content.Index
{
    [DependencySystemSetting("SearchGeneral", "SearchIndexerName", "Elasticsearch")]
    public sealed class ContentSearchIndexerElasticsearch : BaseSearchIndexer<ElasticsearchContent>, IContentSearchIndexer
    {
        private readonly IElasticsearchContentRepository elasticsearchContentRepository;

        public ContentSearchIndexerElasticsearch(IElasticsearchIndex index, SearchIndexSettings searchIndexSettings, IElasticsearchContentRepository elasticsearchContentRepository) : base(index, searchIndexSettings)
        {
            this.elasticsearchContentRepository = elasticsearchContentRepository;
        }

        public void BuildIndex(string indexName = null, Action<string> logMessage = null)
        {
            // With no logMessage the build runs silently, and a null indexName is passed on to the
            // base class unchanged.
            if (logMessage != null) logMessage("Starting to index content.");

            // The repository method is passed without being called, so BatchIndexItems decides
            // when the content is read.
            BatchIndexItems(indexName, elasticsearchContentRepository.GetElasticsearchContents, "content", logMessage, true, false);

            if (logMessage != null) logMessage("Content index is complete.");
        }
    }
}
