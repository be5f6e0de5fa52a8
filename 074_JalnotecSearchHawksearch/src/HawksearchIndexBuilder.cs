/*
 * Rebuilds the Hawksearch search indexes, either one document type at a time or everything at once
 * into a freshly created index. Build checks the client and the current index, and then either
 * runs one indexer followed by a rebuild of the current index, or creates a new index from the
 * pipeline's settings, fills it with products, categories and content, makes it current and
 * deletes older indexes. Every successful path ends by resetting the three cache key providers.
 * The async client calls are blocked on with GetAwaiter().GetResult(), so Build runs synchronously
 * and raises the original exception rather than an AggregateException.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Plugins.Catalog;
using Jalnotec.Core.Interfaces.Providers;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Search;
using Jalnotec.Core.SystemSetting;
using Jalnotec.Core.SystemSetting.Groups.SearchIndexer;
using Jalnotec.Search.Hawksearch.DocumentTypes.Category;
using Jalnotec.Search.Hawksearch.DocumentTypes.Content;
using Jalnotec.Search.Hawksearch.DocumentTypes.Product;
using Jalnotec.Search.Hawksearch.Extensions;
using Jalnotec.Search.Hawksearch.SystemSettings;
using Jalnotec.Search.Shared.Extensions;
using Jalnotec.Search.Shared.Client;
using Jalnotec.Search.Shared.DocumentTypes;
using Jalnotec.Search.Shared.Field.Pipelines;
using Jalnotec.Search.Shared.Field.Pipelines.Parameters;
using Jalnotec.Search.Shared.Field.Pipelines.Results;
using Jalnotec.Search.Shared.Model;
using Jalnotec.WebFramework.Content;
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Search.Shared.Fields;
using Jalnotec.Search.Shared.Diagnostics;
using Jalnotec.Search.Shared.DocumentTypes.Product;
using Jalnotec.Search.Shared.DocumentTypes.Content;
using Jalnotec.Search.Shared.DocumentTypes.Category;
using Jalnotec.Search.Hawksearch.Constants;
using System.Threading.Tasks;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Entities.Enums;
using Jalnotec.Search.Shared.Index.Descriptors;
using Jalnotec.Search.Shared.DocumentTypes.ProductResource;

namespace Jalnotec.Search.Hawksearch
{
    /// <summary>
    /// The attribute ties this builder to the SearchGeneral setting SearchIndexerName with the
    /// value Hawksearch.
    /// </summary>
    [DependencySystemSetting("SearchGeneral", "SearchIndexerName", "Hawksearch")]
    public sealed class HawksearchIndexBuilder : IThirdPartySearchIndexBuilder
    {
        private readonly ISearchIndexBuilderPipeline searchIndexBuilderPipeline;
        private readonly IHawksearchIndex hawksearchIndex;
        private readonly IProductSearchIndexer productSearchIndexer;
        private readonly ICategorySearchIndexer categorySearchIndexer;
        private readonly IContentSearchIndexer contentSearchIndexer;
        private readonly ICatalogCacheKeyProvider catalogCacheKeyProvider;
        private readonly ICategoryMenuCacheKeyProvider categoryMenuCacheKeyProvider;
        private readonly IContentCacheKeyProvider contentCacheKeyProvider;
        private readonly HawksearchSearchIndexSettings searchIndexSettings;

        public HawksearchIndexBuilder(
            ISearchIndexBuilderPipeline searchIndexBuilderPipeline,
            IHawksearchIndex hawksearchIndex,
            IProductSearchIndexer productSearchIndexer,
            ICategorySearchIndexer categorySearchIndexer,
            IContentSearchIndexer contentSearchIndexer,
            ICatalogCacheKeyProvider catalogCacheKeyProvider,
            ICategoryMenuCacheKeyProvider categoryMenuCacheKeyProvider,
            IContentCacheKeyProvider contentCacheKeyProvider,
            HawksearchSearchIndexSettings searchIndexSettings)
        {
            this.searchIndexBuilderPipeline = searchIndexBuilderPipeline;
            this.hawksearchIndex = hawksearchIndex;
            this.productSearchIndexer = productSearchIndexer;
            this.categorySearchIndexer = categorySearchIndexer;
            this.contentSearchIndexer = contentSearchIndexer;
            this.catalogCacheKeyProvider = catalogCacheKeyProvider;
            this.categoryMenuCacheKeyProvider = categoryMenuCacheKeyProvider;
            this.contentCacheKeyProvider = contentCacheKeyProvider;
            this.searchIndexSettings = searchIndexSettings;
        }

        /// <summary>
        /// indexType selects category, content or product regardless of case; null, blank or any
        /// other value runs a full rebuild. For example, "Product" with isPartial true rebuilds
        /// products only, while null with isPartial true throws before any index is created.
        /// </summary>
        public void Build(string indexType, bool isPartial = false, Action<string> logger = null)
        {
            if (this.hawksearchIndex.Client == null)
            {
                throw new InvalidOperationException("Hawksearch is not configurated correctly.");
            }

            // IndexExists runs first on every call, so even a full rebuild needs the server to be
            // reachable. Only a named type is refused when the current index is missing, because
            // the full rebuild creates its own index.
            if (!this.IndexExists() && !indexType.IsBlank())
            {
                throw new InvalidOperationException("A search index does not exist. " +
                                                    "You must rebuild all indexes before you are allowed to rebuild an individual index.");
            }

            // ToLower lets "Category" and "CATEGORY" match, and the null fallback sends a null
            // indexType to the full rebuild without calling ToLower on null.
            switch ((indexType ?? string.Empty).ToLower())
            {
                case "category":
                    {
                        // Passes no index name, unlike the full rebuild, then rebuilds the current
                        // index and resets the caches before returning; the content and product
                        // cases follow the same sequence.
                        this.categorySearchIndexer.BuildIndex(null, logger);
                        this.ForceMergeAsync().GetAwaiter().GetResult();
                        this.ClearCache();
                        return;
                    }
                case "content":
                    {
                        this.contentSearchIndexer.BuildIndex(null, logger);
                        this.ForceMergeAsync().GetAwaiter().GetResult();
                        this.ClearCache();
                        return;
                    }
                case "product":
                    {
                        // The product indexer is the only one that takes isPartial, so this is the
                        // only path where a partial rebuild is allowed.
                        this.productSearchIndexer.BuildProductSearchIndex(null, isPartial, logger);
                        this.ForceMergeAsync().GetAwaiter().GetResult();
                        this.ClearCache();
                        return;
                    }
            }

            // Reached for blank or unrecognised types, so, for example, "brand" with isPartial
            // false and an existing index performs a full rebuild instead of failing.
            if (isPartial)
            {
                throw new InvalidOperationException("It is not possible to do a partial product index rebuild when the IndexType parameter is not product.");
            }
            
            // The new index is created and filled with all three document types before it becomes
            // current, so searches keep using the old index until SwapAliasAsync switches over.
            string newIndexName = this.CreateNewIndexAsync(logger).GetAwaiter().GetResult();
            this.productSearchIndexer.BuildProductSearchIndex(newIndexName, isPartial, logger);
            this.categorySearchIndexer.BuildIndex(newIndexName, logger);
            this.contentSearchIndexer.BuildIndex(newIndexName, logger);
            this.SwapAliasAsync(newIndexName, logger).GetAwaiter().GetResult();

            this.ClearCache();
        }

        /// <summary>
        /// Resets the category menu, catalog and content cache key providers; it is called only
        /// after indexing has finished.
        /// </summary>
        private void ClearCache()
        {
            categoryMenuCacheKeyProvider.Reset();
            catalogCacheKeyProvider.Reset();
            contentCacheKeyProvider.Reset();
        }

        /// <summary>
        /// Reads the current index name from Hawksearch and asks the client to rebuild that index,
        /// after documents of a single type have been reindexed.
        /// </summary>
        private async Task ForceMergeAsync()
        {
            var currentIndex = await this.hawksearchIndex.Client.GetCurrentIndexAsync();
            await this.hawksearchIndex.Client.RebuildIndexAsync(currentIndex.IndexName);
        }

        /// <summary>
        /// Returns true only when the index list is non-null and contains the current index name,
        /// compared with ==. A null client throws ArgumentException before the try block, so that
        /// exception is not wrapped; any failure of the two server calls becomes an
        /// InvalidOperationException with the original as its inner exception.
        /// </summary>
        public bool IndexExists(string indexType = null)
        {
            if (this.hawksearchIndex.Client == null)
            {
                throw new ArgumentException("Hawksearch is not configured correctly.");
            }

            try
            {
                var currentIndexResponse = this.hawksearchIndex.Client.GetCurrentIndexAsync().GetAwaiter().GetResult();
                var indexListResponse = this.hawksearchIndex.Client.GetIndexListAsync().GetAwaiter().GetResult();

                return indexListResponse.IndexNames != null && indexListResponse.IndexNames.Any(s => s == currentIndexResponse.IndexName);
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException("Failed to reach Hawksearch server.", ex);
            }
        }

        /// <summary>
        /// Sends a create-index descriptor built by the pipeline with createIndex true, and returns
        /// the name Hawksearch assigned to the new index.
        /// </summary>
        private async Task<string> CreateNewIndexAsync(Action<string> logMessage = null)
        {
            logMessage?.Invoke("Creating new index");

            var response = await this.hawksearchIndex.Client.CreateIndexAsync(this.ConfigureIndexSettings(createIndex: true));

            // An invalid response stops the full rebuild before any indexer runs, and the client's
            // debug information is added to the message.
            if(!response.IsValid)
            {
                throw new Exception("Failed to create the index. " + response.DebugInformation);
            }

            return response.IndexName;
        }

        /// <summary>
        /// Asks the index builder pipeline for a create-index descriptor that covers the category,
        /// content and product document types. The result is checked with
        /// PipelineHelper.VerifyResults before its descriptor is returned.
        /// </summary>
        CreateSearchIndexDescriptor ConfigureIndexSettings(bool createIndex = false)
        {
            var typeToIndexDescriptorTypes = new List<Type>
                {
                    typeof(HawksearchCategory),
                    typeof(HawksearchContent),
                    typeof(HawksearchProduct),
                };

            ConfigureIndexSettingsResult result = this.searchIndexBuilderPipeline
                .ConfigureIndexSettings(new ConfigureIndexSettingsParameter(createIndex, typeToIndexDescriptorTypes));
            PipelineHelper.VerifyResults(result);
            return result.CreateIndexDescriptor;
        }

        /// <summary>
        /// Makes newIndexName the current index and then cleans up. For example, with A current, B
        /// left over and C new, C becomes current, B is deleted, and A and C are kept.
        /// </summary>
        private async Task SwapAliasAsync(string newIndexName, Action<string> logMessage = null)
        {
            // The previous name is read before the switch so that it can be excluded from
            // deletion.
            var currentIndexName = await this.hawksearchIndex.Client.GetCurrentIndexNameAsync();

            logMessage?.Invoke($"Swapping Current Hawksearch Index from {currentIndexName} to {newIndexName}");

            var setCurrentIndexResponse = await this.hawksearchIndex.Client.SetCurrentIndexAsync(newIndexName);
            // If the switch fails, nothing is deleted and no exception is raised, so the new index
            // stays in Hawksearch without being current.
            if (setCurrentIndexResponse.Success)
            {
                await this.DeleteOldIndexesAsync(new List<string> { currentIndexName, newIndexName }, logMessage);
            }
        }

        private async Task DeleteIndexAsync(string indexName)
        {
            await this.hawksearchIndex.Client.DeleteIndexAsync(indexName);
        }

        /// <summary>
        /// Deletes each listed index whose name is not in except, one at a time and in list order;
        /// the delete results are not checked.
        /// </summary>
        private async Task DeleteOldIndexesAsync(List<string> except, Action<string> logMessage = null)
        {
            logMessage?.Invoke("Getting Current Index List");

            var indexListResponse = await this.hawksearchIndex.Client.GetIndexListAsync();

            var oldIndexes = indexListResponse.IndexNames.Where(o => !except.Contains(o));
            foreach (var oldIndex in oldIndexes)
            {
                logMessage?.Invoke($"Deleting index {oldIndex}");

                await this.DeleteIndexAsync(oldIndex);
            }
        }
    }
}
