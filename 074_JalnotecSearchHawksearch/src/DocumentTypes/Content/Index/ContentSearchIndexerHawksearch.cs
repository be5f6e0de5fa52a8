/*
 * Builds the Hawksearch content index by handing the repository's content source to the inherited
 * batch indexer, and blocks until that work ends. The attribute ties this class to the
 * SearchGeneral SearchIndexerName setting value Hawksearch.
 */
using System;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Search;
using Jalnotec.Search.Hawksearch.DocumentTypes.Content.Query;
using Jalnotec.Search.Hawksearch.SystemSettings;

namespace Jalnotec.Search.Hawksearch.DocumentTypes.Content.Index
{
    [DependencySystemSetting("SearchGeneral", "SearchIndexerName", "Hawksearch")]
    public sealed class ContentSearchIndexerHawksearch : BaseSearchIndexer<HawksearchContent>, IThirdPartyContentSearchIndexer
    {
        private readonly IHawksearchContentRepository hawksearchContentRepository;

        public ContentSearchIndexerHawksearch(
            IHawksearchIndex index,
            HawksearchSearchIndexSettings searchIndexSettings,
            IHawksearchContentRepository hawksearchContentRepository)
            : base(index, searchIndexSettings)
        {
            this.hawksearchContentRepository = hawksearchContentRepository;
        }

        /// <summary>
        /// Both arguments are optional. When logMessage is null, the ?. calls skip logging and
        /// indexing still runs. indexName goes straight to the base batch routine.
        /// </summary>
        public void BuildIndex(string indexName = null, Action<string> logMessage = null)
        {
            logMessage?.Invoke("Starting to index content.");

            // The repository method is passed as a delegate, not called here, so the batch routine
            // decides when contents are fetched. GetAwaiter().GetResult() holds the caller until
            // indexing completes.
            this.BatchIndexItemsAsync(indexName, this.hawksearchContentRepository.GetHawksearchContents, "content", logMessage, true, false).GetAwaiter().GetResult();

            logMessage?.Invoke("Content index is complete.");
        }
    }
}
