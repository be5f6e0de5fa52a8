/*
 * Builds and maintains the Elasticsearch index behind search. A full build creates a fresh index
 * named after the shared alias plus a GUID and fills it with products, categories and content. It
 * then optionally merges the index, moves the alias onto it and deletes older copies, so searches
 * keep reading the previous index until the swap. Single-type builds work against whatever index
 * the alias points at and require that one already exists. Mappings and analysis settings come
 * from the index builder pipeline, and each build branch finishes by resetting the catalog,
 * category menu and content cache keys.
 */
namespace Jalnotec.Search.Elasticsearch
{
    using Jalnotec.Common.Dependencies;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.Plugins.Catalog;
    using Jalnotec.Core.Interfaces.Providers;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Core.Plugins.Search;
    using Jalnotec.Core.SystemSetting.Groups.Search;
    using Jalnotec.Search.Elasticsearch.Pipelines;
    using Jalnotec.Search.Elasticsearch.Pipelines.Parameters;
    using Jalnotec.Search.Elasticsearch.Pipelines.Results;
    using Jalnotec.Search.Elasticsearch.SystemSettings;
    using Jalnotec.WebFramework.Content;
    using Nest;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    [DependencySystemSetting("SearchGeneral", "SearchIndexerName", "Elasticsearch")]
    public class ElasticsearchIndexBuilder : ISearchIndexBuilder, IDependency, IExtension
    {
        private IIndexBuilderPipeline indexBuilderPipeline;

        private IElasticsearchIndex elasticsearchIndex;

        private IProductSearchIndexer productSearchIndexer;

        private ICategorySearchIndexer categorySearchIndexer;

        private IContentSearchIndexer contentSearchIndexer;

        private ICatalogCacheKeyProvider catalogCacheKeyProvider;

        private ICategoryMenuCacheKeyProvider categoryMenuCacheKeyProvider;

        private IContentCacheKeyProvider contentCacheKeyProvider;

        private SearchIndexSettings searchIndexSettings;

        private SearchGeneralSettings searchGeneralSettings;

        public ElasticsearchIndexBuilder(IIndexBuilderPipeline indexBuilderPipeline, IElasticsearchIndex elasticsearchIndex, IProductSearchIndexer productSearchIndexer, ICategorySearchIndexer categorySearchIndexer, IContentSearchIndexer contentSearchIndexer, ICatalogCacheKeyProvider catalogCacheKeyProvider, ICategoryMenuCacheKeyProvider categoryMenuCacheKeyProvider, IContentCacheKeyProvider contentCacheKeyProvider, SearchIndexSettings searchIndexSettings, SearchGeneralSettings searchGeneralSettings)
        {
            this.indexBuilderPipeline = indexBuilderPipeline;
            this.elasticsearchIndex = elasticsearchIndex;
            this.productSearchIndexer = productSearchIndexer;
            this.categorySearchIndexer = categorySearchIndexer;
            this.contentSearchIndexer = contentSearchIndexer;
            this.catalogCacheKeyProvider = catalogCacheKeyProvider;
            this.categoryMenuCacheKeyProvider = categoryMenuCacheKeyProvider;
            this.contentCacheKeyProvider = contentCacheKeyProvider;
            this.searchIndexSettings = searchIndexSettings;
            this.searchGeneralSettings = searchGeneralSettings;
        }

        /// <summary>
        /// Used when SearchGeneralSettings is not supplied; the settings are resolved from the
        /// dependency locator at construction time instead.
        /// </summary>
        public ElasticsearchIndexBuilder(IIndexBuilderPipeline indexBuilderPipeline, IElasticsearchIndex elasticsearchIndex, IProductSearchIndexer productSearchIndexer, ICategorySearchIndexer categorySearchIndexer, IContentSearchIndexer contentSearchIndexer, ICatalogCacheKeyProvider catalogCacheKeyProvider, ICategoryMenuCacheKeyProvider categoryMenuCacheKeyProvider, IContentCacheKeyProvider contentCacheKeyProvider, SearchIndexSettings searchIndexSettings)
            : this(indexBuilderPipeline, elasticsearchIndex, productSearchIndexer, categorySearchIndexer, contentSearchIndexer, catalogCacheKeyProvider, categoryMenuCacheKeyProvider, contentCacheKeyProvider, searchIndexSettings, DependencyLocator.Current.GetInstance<SearchGeneralSettings>())
        {
        }

        /// <summary>
        /// indexType selects the work, ignoring case: "category", "content" or "product" rebuild
        /// that one type, and any other value, including null or blank, runs a full rebuild. A
        /// non-blank type is refused when no index exists yet, so an unrecognised type name reaches
        /// the full rebuild only if an index already exists. isPartial is passed only to the
        /// product indexer.
        /// </summary>
        public void Build(string indexType, bool isPartial = false, Action<string> logger = null, Action<string> logWarning = null)
        {
            if (elasticsearchIndex.Client == null)
            {
                throw new InvalidOperationException("Elasticsearch is not configurated correctly.");
            }

            if (!IndexExists() && !indexType.IsBlank())
            {
                throw new InvalidOperationException("A search index does not exist. You must rebuild all indexes before you are allowed to rebuild an individual index.");
            }

            switch ((indexType ?? string.Empty).ToLower())
            {
                case "category":
                    categorySearchIndexer.BuildIndex(indexName: null, logger: logger);
                    // The merge targets the alias, which resolves to the index currently serving
                    // searches, not a new one.
                    ForceMerge(elasticsearchIndex.Alias);
                    ClearCache();
                    break;
                case "content":
                    contentSearchIndexer.BuildIndex(indexName: null, logger: logger);
                    ForceMerge(elasticsearchIndex.Alias);
                    ClearCache();
                    break;
                case "product":
                    productSearchIndexer.BuildProductSearchIndex(indexName: null, isPartial: isPartial, logger: logger);
                    ForceMerge(elasticsearchIndex.Alias);
                    ClearCache();
                    break;
                default:
                    // Order matters. The new index is filled and merged before SwapAlias points
                    // searches at it, and older copies are removed only after a successful swap. A
                    // failure before the swap therefore leaves the previous index serving
                    // searches.
                    var indexName = CreateNewIndex(logger);
                    productSearchIndexer.BuildProductSearchIndex(indexName, false, logger);
                    categorySearchIndexer.BuildIndex(indexName, logger);
                    contentSearchIndexer.BuildIndex(indexName, logger);
                    ForceMerge(indexName);
                    SwapAlias(indexName, logger);
                    ClearCache();

                    // After a full build the provider setting is switched to Elasticsearch
                    // globally, which also makes ElasticsearchHealthCheck start pinging the
                    // server.
                    if (searchGeneralSettings.SearchProviderName != "Elasticsearch")
                    {
                        searchGeneralSettings.SetGlobalValue("Elasticsearch", "SearchProviderName");
                    }

                    break;
            }
        }

        private void ClearCache()
        {
            categoryMenuCacheKeyProvider.Reset();
            catalogCacheKeyProvider.Reset();
            contentCacheKeyProvider.Reset();
        }

        /// <summary>
        /// When EnableForceMerge is on, this flushes pending writes and then merges the index down
        /// to a single segment. With the setting off it does nothing. Subclasses may override it.
        /// </summary>
        protected virtual void ForceMerge(string indexName)
        {
            if (searchIndexSettings.EnableForceMerge)
            {
                elasticsearchIndex.Client.Flush(new FlushRequest(indexName));
                elasticsearchIndex.Client.ForceMerge(new ForceMergeRequest(indexName) { MaxNumSegments = 1 });
            }
        }

        /// <summary>
        /// Asks about the alias name, so the answer is true when an index carries the alias. An
        /// invalid response counts as not existing, while a thrown error is wrapped in
        /// InvalidOperationException.
        /// </summary>
        public bool IndexExists(string indexType = null)
        {
            if (elasticsearchIndex.Client == null)
            {
                throw new ArgumentException("Elasticsearch is not configured correctly.");
            }

            try
            {
                var existsResponse = elasticsearchIndex.Client.IndexExists(elasticsearchIndex.Alias);
                return existsResponse.IsValid && existsResponse.Exists;
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException("Failed to reach Elasticsearch server.", ex);
            }
        }

        protected string CreateNewIndex(Action<string> logMessage = null)
        {
            // The name is the alias, a hyphen and a 36-character GUID. DeleteOldIndexes relies on
            // this fixed length to recognise copies it may remove.
            var indexName = $"{elasticsearchIndex.Alias}-{Guid.NewGuid()}";
            // If no index carries the alias yet, as on the first build, the new index is created
            // already aliased so searches have a target straight away. Otherwise the alias stays
            // on the old index until SwapAlias.
            var aliasedIndexExists = elasticsearchIndex.Client.GetAlias(o => o.AllIndices().Index(elasticsearchIndex.Alias)).Indices.Keys.Any();

            logMessage?.Invoke($"Creating new index {indexName}");

            var response = elasticsearchIndex.Client.CreateIndex(indexName, o => ConfigureIndexSettings(o, !aliasedIndexExists));

            if (!response.IsValid)
            {
                throw new Exception($"Failed to create the index. {response.DebugInformation}");
            }

            return indexName;
        }

        protected virtual CreateIndexDescriptor ConfigureIndexSettings(CreateIndexDescriptor createIndexDescriptor, bool addAlias = false)
        {
            // The pipeline supplies the mapping types, property visitors, default analyzer name
            // and the analyzer, token filter and tokenizer creators. VerifyResults checks the
            // result before any of it is used.
            var result = this.indexBuilderPipeline.ConfigureIndexSettings(new ConfigureIndexSettingsParameter());
            PipelineHelper.VerifyResults(result);

            createIndexDescriptor = createIndexDescriptor
                .Mappings(ms => ms
                  .Map(result.CategoryMappingType, m => m.AutoMap(result.CategoryMappingType, result.ElasticSearchCategoryPropertyVisitor))
                  .Map(result.ProductMappingType, m => m.AutoMap(result.ProductMappingType, result.ElasticSearchProductPropertyVisitor).Properties(p =>
                  {
                      // With NonAlphanumericCharacters set, the ERP number is mapped as text using
                      // braretiaLowercaseAnalyzer, which must be defined among the custom analyzers.
                      if (this.searchGeneralSettings.NonAlphanumericCharacters)
                      {
                          p.Text(t => t.Name(nameof(Jalnotec.Data.Entities.Product.ErpNumber).ToCamelCase()).Analyzer("braretiaLowercaseAnalyzer"));
                      }

                      return p;
                  }))
                  .Map(result.ContentMappingType, m => m.AutoMap(result.ContentMappingType)));

            // Analysis components are assembled from the pipeline's creators. An analyzer that
            // names a custom token filter or tokenizer needs it registered here too, or
            // Elasticsearch rejects index creation. The max_result_window setting raises the limit
            // on how deep results may be paged.
            createIndexDescriptor = createIndexDescriptor
                .Settings(settings => settings
                    .Setting("index.max_result_window", "100000000")
                    .Analysis(analysis => analysis
                        .Analyzers(o => GetAnalyzers(
                            result.DefaultAnalyzerName,
                            result.CustomAnalyzerCreators,
                            o))
                        .TokenFilters(o => GetTokenFilters(result.CustomTokenFilterCreators, o))
                        .Tokenizers(o => GetTokenizers(
                            result.CustomTokenizerCreators, o))));

            if (addAlias)
            {
                createIndexDescriptor = createIndexDescriptor.Aliases(o => o.Alias(elasticsearchIndex.Alias));
            }

            return createIndexDescriptor;
        }

        /// <summary>
        /// Registers each creator's analyzer under the creator's name, falling back to a standard
        /// analyzer of that name when Create returns null. The creator whose name matches
        /// defaultAnalyzerName, ignoring case, is also registered as "default", which Elasticsearch
        /// applies to text fields without their own analyzer; its Create is called a second time
        /// for this. Two or more matching names make SingleOrDefault throw.
        /// </summary>
        private AnalyzersDescriptor GetAnalyzers(
            string defaultAnalyzerName,
            ICollection<Analyzers.ICustomAnalyzerCreator> customAnalyzerCreators,
            AnalyzersDescriptor analyzersDescriptor)
        {
            if (customAnalyzerCreators == null)
            {
                return analyzersDescriptor;
            }

            foreach (var customAnalyzerCreator in customAnalyzerCreators)
            {
                var customAnalyzer = customAnalyzerCreator.Create();
                analyzersDescriptor = customAnalyzer != null
                    ? analyzersDescriptor.UserDefined(customAnalyzerCreator.Name, customAnalyzer)
                    : analyzersDescriptor.Standard(customAnalyzerCreator.Name, descriptor => descriptor);
            }

            var defaultCustomAnalyzerCreator = customAnalyzerCreators.SingleOrDefault(o => o.Name.EqualsIgnoreCase(defaultAnalyzerName));

            if (defaultCustomAnalyzerCreator != null)
            {
                analyzersDescriptor = analyzersDescriptor.UserDefined("default", defaultCustomAnalyzerCreator.Create());
            }

            return analyzersDescriptor;
        }

        /// <summary>
        /// Registers each creator's token filter under the creator's name. A null collection leaves
        /// the descriptor unchanged.
        /// </summary>
        private TokenFiltersDescriptor GetTokenFilters(ICollection<TokenFilters.ICustomTokenFilterCreator> customTokenFilterCreators, TokenFiltersDescriptor tokenFiltersDescriptor)
        {
            if (customTokenFilterCreators == null)
            {
                return tokenFiltersDescriptor;
            }

            foreach (var customTokenFilterCreator in customTokenFilterCreators)
            {
                tokenFiltersDescriptor = tokenFiltersDescriptor.UserDefined(customTokenFilterCreator.Name, customTokenFilterCreator.Create());
            }

            return tokenFiltersDescriptor;
        }

        /// <summary>
        /// Works like GetTokenFilters, except that a creator whose Create returns null is skipped,
        /// so nothing is registered under its name.
        /// </summary>
        private TokenizersDescriptor GetTokenizers(ICollection<Tokenizers.ICustomTokenizerCreator> customTokenizerCreators, TokenizersDescriptor tokenizersDescriptor)
        {
            if (customTokenizerCreators == null)
            {
                return tokenizersDescriptor;
            }

            foreach (var customTokenizerCreator in customTokenizerCreators)
            {
                var customTokenizer = customTokenizerCreator.Create();
                if (customTokenizer != null)
                {
                    tokenizersDescriptor = tokenizersDescriptor.UserDefined(customTokenizerCreator.Name, customTokenizer);
                }
            }

            return tokenizersDescriptor;
        }

        protected void SwapAlias(string newIndexName, Action<string> logMessage = null)
        {
            var currentAliasedIndex = elasticsearchIndex.Client.GetAlias(o => o.AllIndices().Index(elasticsearchIndex.Alias)).Indices.Keys.FirstOrDefault();

            logMessage?.Invoke($"Swapping alias {elasticsearchIndex.Alias} from {currentAliasedIndex} to {newIndexName}");

            // Remove and add go in one alias request, which Elasticsearch applies atomically, so
            // searches move to the new index without a gap. Old indexes are deleted only when this
            // request is valid; otherwise both indexes remain.
            var response = elasticsearchIndex.Client.Alias(a => a
                .Remove(remove => remove.Index(currentAliasedIndex)
                    .Alias(elasticsearchIndex.Alias))
                .Add(add => add.Index(newIndexName)
                    .Alias(elasticsearchIndex.Alias)));

            if (response.IsValid)
            {
                DeleteOldIndexes(newIndexName, logMessage);
            }
        }

        /// <summary>
        /// index.creation_date holds milliseconds since the Unix epoch, so creation dates compare
        /// as plain numbers.
        /// </summary>
        protected virtual long GetIndexCreationDate(string indexName)
        {
            return Convert.ToInt64(elasticsearchIndex.Client
                .GetIndexSettings(o => o.Index(indexName)).Indices.First().Value.Settings["index.creation_date"]);
        }

        /// <summary>
        /// FilterPath trims the response for every index ("*") down to each index's creation date,
        /// keeping the call small when there are many indexes.
        /// </summary>
        protected virtual Dictionary<string, IndexState> GetIndexSettingsDictionary()
        {
            return elasticsearchIndex.Client
                    .GetIndexSettings(o => o
                    .Index("*")
                    .FilterPath("*.settings.index.creation_date")).Indices as Dictionary<string, IndexState>;
        }

        protected virtual void DeleteIndex(string indexName)
        {
            elasticsearchIndex.Client.DeleteIndex(indexName);
        }

        /// <summary>
        /// Deletes only indexes that match the full-build naming pattern for this alias and are
        /// strictly older than the new index.
        /// </summary>
        protected virtual void DeleteOldIndexes(string indexName, Action<string> logMessage = null)
        {
            logMessage?.Invoke("Getting index creation date");

            var newIndexCreationDate = GetIndexCreationDate(indexName);

            logMessage?.Invoke("Getting index settings");
            var indices = GetIndexSettingsDictionary();
            // 37 is a hyphen plus a 36-character GUID, as formatted by CreateNewIndex. With the
            // alias "shop" (length 4), only 41-character names starting with "shop" qualify, so an
            // index such as "shop_archive" is kept. The new index is excluded both by name and by
            // the strict age comparison.
            int indexNameUniqueIdLength = 37;
            int elasticsearchIndexAliasLen = this.elasticsearchIndex.Alias.Length;
            int indexNameLength = elasticsearchIndexAliasLen + indexNameUniqueIdLength;

            var indexesToBeDeleted = indices
                 .Where(o => o.Key.Length == indexNameLength && o.Key.StartsWith(elasticsearchIndex.Alias) && o.Key != indexName
                             && Convert.ToInt64(o.Value.Settings["index.creation_date"]) < newIndexCreationDate)
                 .Select(o => o.Key)
                 .ToList();

            foreach (var index in indexesToBeDeleted)
            {
                logMessage?.Invoke($"Deleting index {index}");
                DeleteIndex(index);
            }
        }
    }
}
