/*
 * Builds Elasticsearch indexes for categories, content, products and personalization events. Build
 * either refills one existing index through its type's indexer, or, with no recognised type,
 * creates a new index per type with a GUID suffix, fills it, optionally force-merges it, moves the
 * type's alias onto it and deletes older indexes of that type. Each alias name is the client's
 * current index name plus an underscore and the type, and each physical name adds a hyphen and a
 * GUID to that. The catalog, category menu and content cache key providers are reset at the end of
 * every Build branch.
 */
using Jalnotec.Common.Dependencies;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Plugins.Catalog;
using Jalnotec.Core.Interfaces.Providers;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Search;
using Jalnotec.Core.SystemSetting.Groups.Search;
using Jalnotec.Search.ElasticsearchNext.Analyzers;
using Jalnotec.Search.ElasticsearchNext.DocumentTypes.Category;
using Jalnotec.Search.ElasticsearchNext.DocumentTypes.Content;
using Jalnotec.Search.ElasticsearchNext.DocumentTypes.DynamicPersonalizationEvent;
using Jalnotec.Search.ElasticsearchNext.DocumentTypes.Product;
using Jalnotec.Search.ElasticsearchNext.Pipelines;
using Jalnotec.Search.ElasticsearchNext.Pipelines.Parameters;
using Jalnotec.Search.ElasticsearchNext.Pipelines.Results;
using Jalnotec.Search.ElasticsearchNext.SystemSettings;
using Jalnotec.Search.ElasticsearchNext.TokenFilters;
using Jalnotec.Search.ElasticsearchNext.Tokenizers;
using Jalnotec.WebFramework.Content;
using Nest;
using System;
using System.Collections.Generic;
using System.Linq;
using global::Elasticsearch.Net.Specification.IndicesApi;

namespace Jalnotec.Search.ElasticsearchNext
{
    /// <summary>
    /// The attribute ties this builder to the SearchGeneral setting SearchIndexerName having the
    /// value ElasticsearchNext.
    /// </summary>
    [DependencySystemSetting("SearchGeneral", "SearchIndexerName", "ElasticsearchNext")]
    public class ElasticsearchIndexBuilder : ISearchIndexBuilder
    {
        private readonly IIndexBuilderPipeline indexBuilderPipeline;
        private readonly IElasticsearchIndex elasticsearchIndex;
        private readonly IProductSearchIndexer productSearchIndexer;
        private readonly ICategorySearchIndexer categorySearchIndexer;
        private readonly IContentSearchIndexer contentSearchIndexer;
        /// <summary>
        /// These three cache key providers are reset together by ClearCache.
        /// </summary>
        private readonly ICatalogCacheKeyProvider catalogCacheKeyProvider;
        private readonly ICategoryMenuCacheKeyProvider categoryMenuCacheKeyProvider;
        private readonly IContentCacheKeyProvider contentCacheKeyProvider;
        /// <summary>
        /// Its EnableForceMerge flag decides whether ForceMerge does anything.
        /// </summary>
        private readonly ElasticsearchSearchIndexSettings elasticsearchSearchIndexSettings;
        /// <summary>
        /// Read in ConfigureIndexSettings to decide whether the product ErpNumber field gets the
        /// custom lowercase analyzer.
        /// </summary>
        private readonly SearchGeneralSettings searchGeneralSettings;

        /// <summary>
        /// Resolves SearchGeneralSettings from the dependency locator at construction time and
        /// chains to the full constructor.
        /// </summary>
        public ElasticsearchIndexBuilder(
            IIndexBuilderPipeline indexBuilderPipeline,
            IElasticsearchIndex elasticsearchIndex,
            IProductSearchIndexer productSearchIndexer,
            ICategorySearchIndexer categorySearchIndexer,
            IContentSearchIndexer contentSearchIndexer,
            ICatalogCacheKeyProvider catalogCacheKeyProvider,
            ICategoryMenuCacheKeyProvider categoryMenuCacheKeyProvider,
            IContentCacheKeyProvider contentCacheKeyProvider,
            ElasticsearchSearchIndexSettings elasticsearchSearchIndexSettings)
            : this(
                indexBuilderPipeline,
                elasticsearchIndex,
                productSearchIndexer,
                categorySearchIndexer,
                contentSearchIndexer,
                catalogCacheKeyProvider,
                categoryMenuCacheKeyProvider,
                contentCacheKeyProvider,
                elasticsearchSearchIndexSettings,
                DependencyLocator.Current.GetInstance<SearchGeneralSettings>())
        { }

        /// <summary>
        /// Stores every collaborator without null checks, so a null one fails only when it is first
        /// used.
        /// </summary>
        public ElasticsearchIndexBuilder(
            IIndexBuilderPipeline indexBuilderPipeline,
            IElasticsearchIndex elasticsearchIndex,
            IProductSearchIndexer productSearchIndexer,
            ICategorySearchIndexer categorySearchIndexer,
            IContentSearchIndexer contentSearchIndexer,
            ICatalogCacheKeyProvider catalogCacheKeyProvider,
            ICategoryMenuCacheKeyProvider categoryMenuCacheKeyProvider,
            IContentCacheKeyProvider contentCacheKeyProvider,
            ElasticsearchSearchIndexSettings elasticsearchSearchIndexSettings,
            SearchGeneralSettings searchGeneralSettings)
        {
            this.indexBuilderPipeline = indexBuilderPipeline;
            this.elasticsearchIndex = elasticsearchIndex;
            this.productSearchIndexer = productSearchIndexer;
            this.categorySearchIndexer = categorySearchIndexer;
            this.contentSearchIndexer = contentSearchIndexer;
            this.catalogCacheKeyProvider = catalogCacheKeyProvider;
            this.categoryMenuCacheKeyProvider = categoryMenuCacheKeyProvider;
            this.contentCacheKeyProvider = contentCacheKeyProvider;
            this.elasticsearchSearchIndexSettings = elasticsearchSearchIndexSettings;
            this.searchGeneralSettings = searchGeneralSettings;
        }

        /// <summary>
        /// The switch lowercases indexType before matching. Null, empty or any unrecognised value
        /// runs the full rebuild of all types. isPartial reaches only the product indexer.
        /// </summary>
        public void Build(string indexType, bool isPartial = false, Action<string> logger = null, Action<string> logWarning = null)
        {
            // The client check comes first, so IndexExists below is not reached without a client.
            if (this.elasticsearchIndex.Client == null)
            {
                throw new InvalidOperationException("ElasticsearchNext is not configurated correctly.");
            }

            // A rebuild of a single type needs that type's index to exist already. A blank type
            // skips this check and goes straight to the full rebuild.
            if (!string.IsNullOrWhiteSpace(indexType) && !this.IndexExists(indexType))
            {
                throw new InvalidOperationException(
                    "A search index does not exist. You must rebuild all indexes before you are allowed to rebuild an individual index.");
            }

            // A null type becomes the empty string here and lands in default.
            switch ((indexType ?? string.Empty).ToLower())
            {
                case "category":
                    // Rebuilds of a single type call the indexer without a target index, so the
                    // data goes to the existing index.
                    this.categorySearchIndexer.BuildIndex(logMessage: logger);
                    // ForceMerge is given the alias name. For a current name 'shop' this is
                    // 'shop_category', so the merge hits whichever index holds that alias.
                    this.ForceMerge($"{elasticsearchIndex.Client.GetCurrentIndexNameAsync().GetAwaiter().GetResult()}_{indexType}", indexType);
                    this.ClearCache();
                    break;
                case "content":
                    this.contentSearchIndexer.BuildIndex(logMessage: logger);
                    this.ForceMerge($"{elasticsearchIndex.Client.GetCurrentIndexNameAsync().GetAwaiter().GetResult()}_{indexType}", indexType);
                    this.ClearCache();
                    break;
                case "product":
                    // Only this branch passes incremental mode, taken from isPartial.
                    this.productSearchIndexer.BuildProductSearchIndex(logMessage: logger, incremental: isPartial);
                    this.ForceMerge($"{elasticsearchIndex.Client.GetCurrentIndexNameAsync().GetAwaiter().GetResult()}_{indexType}", indexType);
                    this.ClearCache();
                    break;
                default:
                    // The personalization event index is created, merged and aliased, empty, only
                    // when none exists; an existing one keeps its events.
                    foreach (var indexTypeEnum in new[] { "category", "content", "product", "dynamicpersonalizationevent" })
                    {
                        if (indexTypeEnum == "dynamicpersonalizationevent" && this.IndexExists(indexTypeEnum))
                        {
                            continue;
                        }

                        // If no index holds the type's alias yet, CreateNewIndex attaches the
                        // alias at creation. Otherwise the alias still points at the old index
                        // while the new one is filled.
                        var newIndex = this.CreateNewIndex(indexTypeEnum, logger);

                        if (indexTypeEnum == "product")
                        {
                            this.productSearchIndexer.BuildProductSearchIndex(newIndex, false, logger);
                        }
                        else if (indexTypeEnum == "category")
                        {
                            this.categorySearchIndexer.BuildIndex(newIndex, logger);
                        }
                        else if (indexTypeEnum == "content")
                        {
                            this.contentSearchIndexer.BuildIndex(newIndex, logger);
                        }

                        // The merge runs before the swap, so an index that replaces an older one
                        // is already merged when the alias moves to it.
                        this.ForceMerge(newIndex, indexTypeEnum);

                        // On a first build the alias was attached at creation, so the swap removes
                        // the alias from this same index and adds it back. Either way, a
                        // successful swap then deletes older indexes of the type.
                        this.SwapAlias(newIndex, indexTypeEnum, logger);
                    }

                    // Caches are reset once, after all types are done.
                    this.ClearCache();

                    break;
            }
        }

        /// <summary>
        /// Resets the category menu, catalog and content cache key providers, in that order, after
        /// every Build branch.
        /// </summary>
        private void ClearCache()
        {
            this.categoryMenuCacheKeyProvider.Reset();
            this.catalogCacheKeyProvider.Reset();
            this.contentCacheKeyProvider.Reset();
        }

        /// <summary>
        /// Does nothing unless EnableForceMerge is set. The index type only selects which client to
        /// use, while indexName is what gets flushed and merged. Flushing first commits pending
        /// operations to segments, and the merge then reduces the index to a single segment.
        /// </summary>
        protected virtual void ForceMerge(string indexName, string indexType)
        {
            if (this.elasticsearchSearchIndexSettings.EnableForceMerge)
            {
                this.elasticsearchIndex.Client.NestElasticClient(indexType).Indices.Flush(new FlushRequest(indexName));
                this.elasticsearchIndex.Client.NestElasticClient(indexType).Indices.ForceMerge(new ForceMergeRequest(indexName) { MaxNumSegments = 1 });
            }
        }

        /// <summary>
        /// Checks for an index or alias named current name, underscore, type. With the default null
        /// type this is the current name followed by a bare underscore. A missing client throws
        /// ArgumentException outside the try. Any failure in the server call, including the
        /// blocking fetch of the current name, is wrapped in InvalidOperationException.
        /// </summary>
        public bool IndexExists(string indexType = null)
        {
            if (this.elasticsearchIndex.Client == null)
            {
                throw new ArgumentException("ElasticsearchNext is not configured correctly.");
            }

            try
            {
                var response = this.elasticsearchIndex.Client.NestElasticClient(indexType)
                    .Indices.Exists($"{this.elasticsearchIndex.Client.GetCurrentIndexNameAsync().GetAwaiter().GetResult()}_{indexType}");

                // Both flags must hold, so a response that is not valid yields false rather than
                // an exception.
                return response.IsValid && response.Exists;
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException("Failed to reach ElasticsearchNext server.", ex);
            }
        }

        /// <summary>
        /// Builds the new name as current name, underscore, type, hyphen and a GUID in its default
        /// 36-character form, such as 'shop_product-' followed by the GUID. The alias is requested
        /// at creation only when no index holds it yet. A failed create throws with the client's
        /// debug information; otherwise the new name is returned.
        /// </summary>
        protected string CreateNewIndex(string indexType, Action<string> logMessage = null)
        {
            var newIndexName =
                $"{this.elasticsearchIndex.Client.GetCurrentIndexNameAsync().GetAwaiter().GetResult()}_{indexType}-{Guid.NewGuid()}";

            // Asks which indices the alias name resolves to across all indices. Any key means some
            // index already carries it.
            bool aliasedIndexExists = elasticsearchIndex.Client.NestElasticClient(indexType).Indices.GetAlias(null,
                    o => o.AllIndices().Index(this.elasticsearchIndex.Client.GetCurrentIndexNameAsync().GetAwaiter().GetResult() + "_" + indexType)).Indices
                .Keys.Any();

            if (logMessage != null)
            {
                logMessage.Invoke($"ElasticsearchNext - Creating new index {newIndexName}");
            }

            var response = this.elasticsearchIndex.Client.NestElasticClient(indexType)
                .Indices.Create(
                    newIndexName,
                    o => this.ConfigureIndexSettings(o, indexType, !aliasedIndexExists));

            if (!response.IsValid)
            {
                throw new Exception(
                    $"ElasticsearchNext - Failed to create the {indexType} index. " + response.DebugInformation);
            }

            return newIndexName;
        }

        /// <summary>
        /// Runs the index builder pipeline for mapping types, property visitors and custom analysis
        /// creators, and hands the result to PipelineHelper.VerifyResults before using it. Each of
        /// the four known types gets its own automapped document mapping, and any other type gets
        /// settings but no mapping. Every index gets the same settings and analysis components
        /// whatever its type.
        /// </summary>
        protected virtual CreateIndexDescriptor ConfigureIndexSettings(
            CreateIndexDescriptor createIndexDescriptor,
            string indexType,
            bool addAlias = false)
        {
            var getConfigureIndexSettingsResult = this.indexBuilderPipeline.ConfigureIndexSettings(new ConfigureIndexSettingsParameter());
            PipelineHelper.VerifyResults(getConfigureIndexSettingsResult);

            // Category and product mappings also apply a property visitor from the pipeline
            // result, while content and personalization event mappings use only the mapping type.
            if (indexType == "category")
            {
                createIndexDescriptor =
                    createIndexDescriptor.Map<ElasticsearchCategory>(m =>
                        m.AutoMap(getConfigureIndexSettingsResult.CategoryMappingType,
                            getConfigureIndexSettingsResult.ElasticSearchCategoryPropertyVisitor));
            }

            if (indexType == "product")
            {
                createIndexDescriptor = createIndexDescriptor.Map<ElasticsearchProduct>(m =>
                    m.AutoMap(getConfigureIndexSettingsResult.ProductMappingType,
                            getConfigureIndexSettingsResult.ElasticSearchProductPropertyVisitor)
                        .Properties(p =>
                        {
                            // ErpNumber is declared after AutoMap as a text field with the custom
                            // lowercase analyzer, so it takes the place of the automapped
                            // definition of that field.
                            if (searchGeneralSettings.NonAlphanumericCharacters)
                            {
                                p.Text(t => t.Name(nameof(ElasticsearchProduct.ErpNumber).ToCamelCase()).Analyzer("braretiaLowercaseAnalyzer"));
                            }

                            return p;
                        }));
            }

            if (indexType == "content")
            {
                createIndexDescriptor =
                    createIndexDescriptor.Map<ElasticsearchContent>(m =>
                        m.AutoMap(getConfigureIndexSettingsResult.ContentMappingType));
            }

            if (indexType == "dynamicpersonalizationevent")
            {
                createIndexDescriptor =
                    createIndexDescriptor.Map<ElasticsearchDynamicPersonalizationEvent>(m =>
                        m.AutoMap(getConfigureIndexSettingsResult.DynamicPersonalizationEventMappingType));
            }

            // index.max_result_window raises the from-plus-size paging limit to 100000000 hits, up
            // from the Elasticsearch default of 10000. index.max_ngram_diff lets n-gram tokenizers
            // and filters have max and min gram sizes up to 50 apart.
            createIndexDescriptor = createIndexDescriptor.Settings(settings =>
                settings.Setting("index.max_result_window", "100000000")
                    .Setting("index.max_ngram_diff", "50")
                    .Analysis(analysis =>
                        analysis.Analyzers(o =>
                                this.GetAnalyzers(getConfigureIndexSettingsResult.DefaultAnalyzerName,
                                    getConfigureIndexSettingsResult.CustomAnalyzerCreators, o)
                            ).TokenFilters(o =>
                                this.GetTokenFilters(getConfigureIndexSettingsResult.CustomTokenFilterCreators, o))
                            .Tokenizers(o =>
                                this.GetTokenizers(getConfigureIndexSettingsResult.CustomTokenizerCreators, o))));

            // True only when no index held the alias, as on a first build. Otherwise SwapAlias
            // moves the alias after the index is filled.
            if (addAlias)
            {
                createIndexDescriptor =
                    createIndexDescriptor.Aliases(o =>
                        o.Alias(this.elasticsearchIndex.Client.GetCurrentIndexNameAsync().GetAwaiter().GetResult() + "_" + indexType));
            }

            return createIndexDescriptor;
        }

        /// <summary>
        /// Registers each creator's analyzer under its name. A creator whose Create returns null
        /// gets a standard analyzer under that name instead. A creator whose name matches
        /// defaultAnalyzerName, ignoring case, is also registered as 'default', which Elasticsearch
        /// applies to text fields without an explicit analyzer. SingleOrDefault throws if two
        /// creators match that name.
        /// </summary>
        private AnalyzersDescriptor GetAnalyzers(string defaultAnalyzerName, ICollection<ICustomAnalyzerCreator> customAnalyzerCreators,
            AnalyzersDescriptor analyzersDescriptor)
        {
            if (customAnalyzerCreators == null)
            {
                return analyzersDescriptor;
            }

            foreach (var analyzerCreator in customAnalyzerCreators)
            {
                var customAnalyzer = analyzerCreator.Create();
                analyzersDescriptor = customAnalyzer != null
                    ? analyzersDescriptor.UserDefined(analyzerCreator.Name, customAnalyzer)
                    : analyzersDescriptor.Standard(analyzerCreator.Name, descriptor => descriptor);
            }

            var defaultAnalyzerCreator = customAnalyzerCreators.SingleOrDefault(o => o.Name.EqualsIgnoreCase(defaultAnalyzerName));
            if (defaultAnalyzerCreator != null)
            {
                var defaultAnalyzer = defaultAnalyzerCreator.Create();
                // The stemmer filter name is dropped from the default analyzer's filter list. The
                // other filters keep their order, though Except also removes duplicate names.
                defaultAnalyzer.Filter = defaultAnalyzer.Filter.Except(new[] { "braretiaStemmer" });
                analyzersDescriptor = analyzersDescriptor.UserDefined("default", defaultAnalyzer);
            }

            return analyzersDescriptor;
        }

        /// <summary>
        /// Registers each creator's token filter under the creator's name. A null creator
        /// collection leaves the descriptor unchanged.
        /// </summary>
        private TokenFiltersDescriptor GetTokenFilters(ICollection<ICustomTokenFilterCreator> customTokenFilterCreators,
            TokenFiltersDescriptor tokenFiltersDescriptor)
        {
            if (customTokenFilterCreators == null)
            {
                return tokenFiltersDescriptor;
            }

            foreach (var tokenFilterCreator in customTokenFilterCreators)
            {
                tokenFiltersDescriptor = tokenFiltersDescriptor.UserDefined(tokenFilterCreator.Name, tokenFilterCreator.Create());
            }

            return tokenFiltersDescriptor;
        }

        /// <summary>
        /// Registers tokenizers by creator name and skips creators whose Create returns null, with
        /// no standard fallback as there is for analyzers.
        /// </summary>
        private TokenizersDescriptor GetTokenizers(ICollection<ICustomTokenizerCreator> customTokenizerCreators,
            TokenizersDescriptor tokenizersDescriptor)
        {
            if (customTokenizerCreators == null)
            {
                return tokenizersDescriptor;
            }

            foreach (var tokenizerCreator in customTokenizerCreators)
            {
                var tokenizer = tokenizerCreator.Create();
                if (tokenizer != null)
                {
                    tokenizersDescriptor = tokenizersDescriptor.UserDefined(tokenizerCreator.Name, tokenizer);
                }
            }

            return tokenizersDescriptor;
        }

        /// <summary>
        /// Finds the index holding the alias, then sends one bulk alias request that removes the
        /// alias there and adds it to the new index, so Elasticsearch applies both actions
        /// together. Old indexes are deleted only when that request is valid. A failed swap leaves
        /// the old and new indexes in place.
        /// </summary>
        protected void SwapAlias(string newIndexName, string indexType, Action<string> logMessage = null)
        {
            var currentAliasedIndex = this.elasticsearchIndex.Client.NestElasticClient(indexType).Indices.GetAlias(null,
                    o => o.AllIndices().Index(this.elasticsearchIndex.Client.GetCurrentIndexNameAsync().GetAwaiter().GetResult() + "_" + indexType)).Indices.Keys
                .FirstOrDefault();

            if (logMessage != null)
            {
                logMessage.Invoke(
                    $"ElasticsearchNext - Swapping alias {this.elasticsearchIndex.Client.GetCurrentIndexNameAsync().GetAwaiter().GetResult()} from {currentAliasedIndex} to {newIndexName}");
            }

            var swapAliasResponse = this.elasticsearchIndex.Client.NestElasticClient(indexType)
                .Indices.BulkAlias(a => a.Remove(remove => remove.Index(currentAliasedIndex.Name).Alias(this.elasticsearchIndex.Client.GetCurrentIndexNameAsync().GetAwaiter().GetResult() + "_" + indexType))
                    .Add(add => add.Index(newIndexName).Alias(this.elasticsearchIndex.Client.GetCurrentIndexNameAsync().GetAwaiter().GetResult() + "_" + indexType)));

            if (swapAliasResponse.IsValid)
            {
                this.DeleteOldIndexes(newIndexName, indexType, logMessage);
            }
        }

        /// <summary>
        /// Reads index.creation_date, which Elasticsearch stores as epoch milliseconds, from the
        /// first entry of the settings response for that name.
        /// </summary>
        protected virtual long GetIndexCreationDate(string indexName, string indexType)
        {
            return Convert.ToInt64(this.elasticsearchIndex.Client.NestElasticClient(indexType).Indices.GetSettings(null,
                o => o.Index(indexName)).Indices.First().Value
                .Settings["index.creation_date"]);
        }

        /// <summary>
        /// Fetches the settings of all indexes, filtered to the creation date path and keyed by
        /// index name, for DeleteOldIndexes to compare.
        /// </summary>
        protected virtual IReadOnlyDictionary<IndexName, IndexState> GetIndexSettingsDictionary(string indexType)
        {
            return this.elasticsearchIndex.Client.NestElasticClient(indexType).Indices
                .GetSettings(
                    null,
                    o => o.Index("*")
                        .FilterPath("*.settings.index.creation_date"))
                .Indices;
        }

        /// <summary>
        /// Deletes by name with no check of the response here.
        /// </summary>
        protected virtual void DeleteIndex(IndexName indexName, string indexType)
        {
            this.elasticsearchIndex.Client.NestElasticClient(indexType).Indices.Delete(indexName);
        }

        /// <summary>
        /// Deletes indexes of the same type that are strictly older than the new one. An index is
        /// deleted only if its name has the new-style length, starts with the alias name, is not
        /// the new index itself, and has a smaller creation date. An index created in the same
        /// millisecond is kept.
        /// </summary>
        protected virtual void DeleteOldIndexes(string indexName, string indexType, Action<string> logMessage = null)
        {
            if (logMessage != null)
            {
                logMessage.Invoke(
                    "ElasticsearchNext - Getting index creation date");
            }

            var newIndexCreationDate = this.GetIndexCreationDate(indexName, indexType);

            if (logMessage != null)
            {
                logMessage.Invoke("ElasticsearchNext - Getting index settings");
            }

            var indexes = this.GetIndexSettingsDictionary(indexType);

            // We use length + 37 due to the guid that we append to the index.
            // A guid has 32 characters and the delimiters add a bit.
            var currentIndexName = $"{this.elasticsearchIndex.Client.GetCurrentIndexNameAsync().GetAwaiter().GetResult()}_{indexType}";
            // The 37 is one hyphen plus the 36-character default GUID text. With current name
            // 'shop' and type 'product', the alias 'shop_product' has 12 characters, so only
            // 49-character names qualify.
            var indexNameLength = currentIndexName.Length + 37;
            // The length and prefix tests together exclude other types whose names only share the
            // prefix, such as a longer type name starting with 'product'. The matches are
            // collected with ToList before any delete runs.
            foreach (var oldIndex in indexes.Where(o =>
                    o.Key.Name.Length == indexNameLength
                    && o.Key.Name.StartsWith(currentIndexName)
                    && o.Key != (IndexName)indexName
                    && Convert.ToInt64(o.Value.Settings["index.creation_date"]) < newIndexCreationDate)
                .Select(o => o.Key).ToList())
            {
                if (logMessage != null)
                {
                    logMessage.Invoke($"ElasticsearchNext - Deleting index {oldIndex}");
                }

                this.DeleteIndex(oldIndex, indexType);
            }
        }
    }
}
