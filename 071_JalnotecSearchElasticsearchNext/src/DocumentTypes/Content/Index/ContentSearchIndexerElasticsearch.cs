/*
 * Registers a content indexer tied to a system setting that fills the Elasticsearch index by
 * handing the content repository's document generator to the base batching routine. BuildIndex
 * wraps that batch run in start and finish log messages.
 */
using Jalnotec.Common.Logging;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Search;
using Jalnotec.Data.Entities;
using Jalnotec.Search.ElasticsearchNext.DocumentTypes.Content.Index.Pipelines.Results;
using Jalnotec.Search.ElasticsearchNext.SystemSettings;
using System;

namespace Jalnotec.Search.ElasticsearchNext.DocumentTypes.Content.Index
{
    [DependencySystemSetting("SearchGeneral", "SearchIndexerName", "ElasticsearchNext")]
    public sealed class ContentSearchIndexerElasticsearch : BaseSearchIndexer<ElasticsearchContent>, IContentSearchIndexer
    {
        private readonly IElasticsearchContentRepository elasticsearchContentRepository;

        public ContentSearchIndexerElasticsearch(IElasticsearchIndex index, ElasticsearchSearchIndexSettings elasticsearchSearchIndexSettings, IElasticsearchContentRepository elasticsearchContentRepository)
            : base(index, elasticsearchSearchIndexSettings)
        {
            this.elasticsearchContentRepository = elasticsearchContentRepository;
        }

        /// <summary>
        /// A null logMessage just suppresses the messages, because each call goes through the
        /// null-conditional invoke.
        /// </summary>
        public void BuildIndex(string indexName = null, Action<string> logMessage = null)
        {
            logMessage?.Invoke("ElasticsearchNext- Starting to index content.");
            // The repository method is passed as a delegate rather than called, so BatchIndexItems
            // decides when enumeration starts and which version Guid each document receives.
            this.BatchIndexItems(indexName, this.elasticsearchContentRepository.GetElasticsearchContents, "content", logMessage);
            logMessage?.Invoke("ElasticsearchNext- Content index is complete.");
        }
    }
}
