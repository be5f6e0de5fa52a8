/*
 * Builds the Elasticsearch v7 indexes for categories, content, products and personalization
 * events. A named index type is rebuilt by its indexer. The index "<current>_<type>" is then
 * flushed and force-merged, and the catalog, category menu and content cache keys are reset. A
 * blank or unmatched type does a full rebuild: for each type, a new index with a GUID suffix is
 * created and filled, then merged. Next, the "<current>_<type>" alias is moved to it and older
 * indexes of that type are deleted. Mappings and analysis settings come from the index builder
 * pipeline's result.
 */
using System;
using System.Linq;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Plugins.Catalog;
using Jalnotec.Core.Interfaces.Providers;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Search;
using Jalnotec.Core.SystemSetting.Groups.Search;
using Jalnotec.Search.ElasticsearchV7.Pipelines;
using Jalnotec.Search.ElasticsearchV7.Pipelines.Parameters;
using Jalnotec.Search.ElasticsearchV7.Pipelines.Results;
using Jalnotec.Search.ElasticsearchV7.SystemSettings;
using Jalnotec.WebFramework.Content;
using Nest;

namespace Jalnotec.Search.ElasticsearchV7
{
	[DependencySystemSetting("SearchGeneral", "SearchIndexerName", "Elasticsearch v7")]
	public class ElasticsearchIndexBuilder : IThirdPartySearchIndexBuilder
	{
		private readonly IIndexBuilderPipeline indexBuilderPipeline;
		private readonly IElasticsearchIndex elasticsearchIndex;
		private readonly IProductSearchIndexer productSearchIndexer;
		private readonly ICategorySearchIndexer categorySearchIndexer;
		private readonly IContentSearchIndexer contentSearchIndexer;
		private readonly ICatalogCacheKeyProvider catalogCacheKeyProvider;
		private readonly ICategoryMenuCacheKeyProvider categoryMenuCacheKeyProvider;
		private readonly IContentCacheKeyProvider contentCacheKeyProvider;
		private readonly ElasticsearchSearchIndexSettings elasticsearchSearchIndexSettings;
	    private readonly SearchGeneralSettings searchGeneralSettings;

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
        /// Same as the main constructor, but SearchGeneralSettings is resolved from the global
        /// DependencyLocator instead of being injected.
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
                Jalnotec.Common.Dependencies.DependencyLocator.Current.GetInstance<SearchGeneralSettings>())
        {
        }


		/// <inheritdoc/>
		public void Build(string indexType, bool isPartial = false, Action<string> logger = null, Action<string> logWarning = null)
		{
			// Every later step uses this client, so an unconfigured client stops the build before
			// anything is written.
			if (this.elasticsearchIndex.Client == null)
			{
				throw new InvalidOperationException("ElasticsearchV7 is not configurated correctly.");
			}

			// A blank type skips this check and takes the full rebuild. A non-blank type that
			// matches no case is also checked here: for "foo", "<current>_foo" must exist, and
			// then the full rebuild runs.
			if (!string.IsNullOrWhiteSpace(indexType) && !this.IndexExists(indexType))
			{
				throw new InvalidOperationException("A search index does not exist. You must rebuild all indexes before you are allowed to rebuild an individual index.");
			}

			// ToLower makes the case match case-insensitive. Null becomes empty, which falls to
			// the default full rebuild.
			string type = (indexType ?? string.Empty).ToLower();
			switch (type)
			{
				case "category":
					{
						this.categorySearchIndexer.BuildIndex(logger: logger);
						this.ForceMerge(this.elasticsearchIndex.Client.GetCurrentIndexNameAsync().GetAwaiter().GetResult() + "_" + indexType, indexType);
						this.ClearCache();
						break;
					}

                case "content":
                    {
                        this.contentSearchIndexer.BuildIndex(logger: logger);
                        this.ForceMerge(this.elasticsearchIndex.Client.GetCurrentIndexNameAsync().GetAwaiter().GetResult() + "_" + indexType, indexType);
                        this.ClearCache();
						break;
					}

				case "product":
					{
						// Only this path can pass isPartial through. The full rebuild always
						// builds products with isPartial false.
						this.productSearchIndexer.BuildProductSearchIndex(
							logger: logger,
							logWarning: logWarning,
							isPartial: isPartial,
							replaceIndexName: "Elasticsearch v7");
						this.ForceMerge(this.elasticsearchIndex.Client.GetCurrentIndexNameAsync().GetAwaiter().GetResult() + "_" + indexType, indexType);
						this.ClearCache();
						break;
					}

				default:
					{
						// Types are built in this order, and each type's alias is swapped before
						// the next type starts. If a later type throws, the earlier types already
						// point at their new indexes.
						var indexTypes = new[]
						{
							"category", "content",
							"product", "dynamicpersonalizationevent"
						};
                        foreach (var indexTypeItem in indexTypes)
                        {
                            // An existing event index keeps its events and is not rebuilt.
                            if (indexTypeItem == "dynamicpersonalizationevent" && this.IndexExists(indexTypeItem))
                            {
                                continue;
                            }

                            // Each type gets a fresh uniquely named index, so the index the alias
                            // points to stays searchable while this one is filled.
                            var newIndexName = this.CreateNewIndex(indexTypeItem, logger);

                            // "dynamicpersonalizationevent" has no case here. Its new index is
                            // created, merged and swapped in empty only when none existed.
                            switch (indexTypeItem)
                            {
                                case "product":
                                    this.productSearchIndexer.BuildProductSearchIndex(
                                        newIndexName,
                                        logger: logger,
                                        logWarning: logWarning,
                                        isPartial: false,
                                        replaceIndexName: "Elasticsearch v7");
                                    break;

                                case "category":
                                    this.categorySearchIndexer.BuildIndex(newIndexName, logger);
                                    break;

                                case "content":
                                    this.contentSearchIndexer.BuildIndex(newIndexName, logger);
                                    break;
                            }

                            // Merging before the swap means the alias only ever moves to an index
                            // that has already been merged.
                            this.ForceMerge(newIndexName, indexTypeItem);
                            this.SwapAlias(newIndexName, indexTypeItem, logger);
                        }

                        // Caches are reset once, after every type has been swapped.
                        this.ClearCache();

						// After a full rebuild, the provider setting is switched to this indexer
						// unless it already names one of these two providers.
						if (this.searchGeneralSettings.SearchProviderName != "Elasticsearch v7" &&
							this.searchGeneralSettings.SearchProviderName != "Commerce Search v3")
						{
							this.searchGeneralSettings.SetGlobalValue("Elasticsearch v7", nameof(this.searchGeneralSettings.SearchProviderName));
						}

						break;
					}
			}
		}

		private void ClearCache()
		{
			this.categoryMenuCacheKeyProvider.Reset();
			this.catalogCacheKeyProvider.Reset();
			this.contentCacheKeyProvider.Reset();
		}

        /// <summary>
        /// Does nothing unless EnableForceMerge is set. The flush writes buffered documents to disk
        /// first. MaxNumSegments = 1 then merges the index down to a single segment.
        /// </summary>
        protected virtual void ForceMerge(string indexName, string indexType)
        {
            if (this.elasticsearchSearchIndexSettings.EnableForceMerge)
            {
                this.elasticsearchIndex.Client.NestElasticClient(indexType).Indices.Flush(new FlushRequest(indexName));

                // We want to do this so that we can optimize the performance for the Elasticsearch index
                this.elasticsearchIndex.Client.NestElasticClient(indexType).Indices.ForceMerge(new ForceMergeRequest(indexName)
                {
                    MaxNumSegments = 1
                });
            }
        }

        /// <inheritdoc/>
        public bool IndexExists(string indexType = null)
        {
            // This method signals a missing client with ArgumentException, while Build uses
            // InvalidOperationException.
            if (this.elasticsearchIndex.Client == null)
            {
                throw new ArgumentException("ElasticsearchV7 is not configured correctly.");
            }

            // Any exception from resolving the name or calling the server is wrapped as
            // InvalidOperationException. An invalid response returns false instead of throwing.
            try
            {
                var response = this.elasticsearchIndex.Client
                    .NestElasticClient(indexType)
                    .Indices
                    .Exists($"{this.elasticsearchIndex.Client.GetCurrentIndexNameAsync().GetAwaiter().GetResult()}_{indexType}");

                return response.IsValid && response.Exists;
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException("Failed to reach ElasticsearchV7 server.", ex);
            }
        }

        /// <summary>
        /// Names the index "&lt;current&gt;_&lt;type&gt;-&lt;guid&gt;". For example, current "shop"
        /// and type "product" give "shop_product-" followed by a 36-character GUID. That is 37
        /// characters after the prefix, which is the length DeleteOldIndexes relies on.
        /// </summary>
        protected string CreateNewIndex(string indexType, Action<string> logMessage = null)
        {
			var newIndexName = string.Format("{0}_{1}-{2}", this.elasticsearchIndex.Client.GetCurrentIndexNameAsync().GetAwaiter().GetResult(), indexType, Guid.NewGuid());
			// Checks whether any index already holds the "<current>_<type>" alias. If none does,
			// the new index is created with the alias attached, so a first build is searchable as
			// soon as it is created.
			var aliasedIndexExists = this.elasticsearchIndex.Client.NestElasticClient(indexType).Indices.GetAlias(
                    null,
                    o => o.AllIndices()
						.Index($"{this.elasticsearchIndex.Client.GetCurrentIndexNameAsync().GetAwaiter().GetResult()}_{indexType}")).Indices.Keys.Any();

            if (logMessage != null)
            {
                logMessage.Invoke("ElasticsearchV7 - Creating new index " + newIndexName);
            }

            var createIndexResponse =
				this.elasticsearchIndex.Client.NestElasticClient(indexType).Indices.Create(
                    newIndexName, o => this.ConfigureIndexSettings(o, indexType, !aliasedIndexExists));

            // A failed create throws with the client's debug information, and no partial index is
            // cleaned up here.
            if (!createIndexResponse.IsValid)
            {
                throw new Exception("ElasticsearchV7 - Failed to create the " + indexType + " index. " + createIndexResponse.DebugInformation);
            }

            return newIndexName;
        }

		/// <summary>
		/// The pipeline result supplies the mapping types, property visitors and analysis component
		/// creators. VerifyResults runs on it before any of these are used. The mapping is chosen
		/// by exact, case-sensitive type name. A type that matches none of the four gets no
		/// explicit mapping but still gets the settings and analysis.
		/// </summary>
		protected virtual CreateIndexDescriptor ConfigureIndexSettings(CreateIndexDescriptor createIndexDescriptor, string indexType, bool addAlias = false)
		{
			var parameters = new ConfigureIndexSettingsParameter();
			var result = this.indexBuilderPipeline.ConfigureIndexSettings(parameters);
			PipelineHelper.VerifyResults(result);

			if (indexType == "category")
			{
				createIndexDescriptor = createIndexDescriptor
					.Map<DocumentTypes.Category.ElasticsearchCategory>(
						m => m.AutoMap(result.CategoryMappingType, result.ElasticSearchCategoryPropertyVisitor));
			}

			if (indexType == "product")
			{
				createIndexDescriptor = createIndexDescriptor
					.Map<DocumentTypes.Product.ElasticsearchProduct>(m => m.AutoMap(result.ProductMappingType, result.ElasticSearchProductPropertyVisitor)
							.Properties(p =>
							{
								// When NonAlphanumericCharacters is on, the camel-cased ErpNumber
								// field is mapped as text with the analyzer named here. This is
								// layered on top of the automatic mapping.
								if (this.searchGeneralSettings.NonAlphanumericCharacters)
								{
									p.Text(c => c.Name(
											"ErpNumber"
											.ToCamelCase())
										.Analyzer("braretiaLowercaseAnalyzer"));
								}

								return p;
							}));
			}

			if (indexType == "content")
			{
				createIndexDescriptor = createIndexDescriptor
					.Map<DocumentTypes.Content.ElasticsearchContent>(m =>
						m.AutoMap(result.ContentMappingType));
			}

			if (indexType == "dynamicpersonalizationevent")
			{
				createIndexDescriptor = createIndexDescriptor
					.Map<DocumentTypes.DynamicPersonalizationEvent.ElasticsearchDynamicPersonalizationEvent>(m =>
						m.AutoMap(result.DynamicPersonalizationEventMappingType));
			}

			// max_result_window raises the from+size paging limit to 100000000 hits.
			// max_ngram_diff allows a gap of up to 50 between ngram min and max gram.
			createIndexDescriptor = createIndexDescriptor.Settings(settings => settings
				.Setting("index.max_result_window", "100000000")
				.Setting("index.max_ngram_diff", "50")
				.Analysis(analysis => analysis
					.Analyzers(o => this.GetAnalyzers(result.DefaultAnalyzerName, result.CustomAnalyzerCreators, o))
					.CharFilters(o => this.GetCharFilters(result.CustomCharFilterCreators, o))
					.TokenFilters(o => this.GetTokenFilters(result.CustomTokenFilterCreators, o))
					.Tokenizers(o => this.GetTokenizers(result.CustomTokenizerCreators, o))));

			// Set only by CreateNewIndex when no index holds the alias yet. Otherwise SwapAlias
			// moves the alias after the build.
			if (addAlias)
			{
				createIndexDescriptor = createIndexDescriptor.Aliases(o => o.Alias($"{this.elasticsearchIndex.Client.GetCurrentIndexNameAsync().GetAwaiter().GetResult()}_{indexType}"));
			}

			return createIndexDescriptor;
		}

		/// <summary>
		/// Registers every creator's analyzer under its name. If Create returns null, a standard
		/// analyzer is registered under that name instead. A null collection adds nothing.
		/// </summary>
		private AnalyzersDescriptor GetAnalyzers(string defaultAnalyzerName, System.Collections.Generic.ICollection<Analyzers.ICustomAnalyzerCreator> customAnalyzerCreators, AnalyzersDescriptor analyzersDescriptor)
		{
			if (customAnalyzerCreators == null)
			{
				return analyzersDescriptor;
			}

			foreach (var item in customAnalyzerCreators)
			{
				var analyzer = item.Create();
				if (analyzer != null)
				{
					analyzersDescriptor = analyzersDescriptor.UserDefined(item.Name, analyzer);
				}
				else
				{
					analyzersDescriptor = analyzersDescriptor.Standard(item.Name, descriptor => descriptor);
				}
			}

			// The creator whose name matches defaultAnalyzerName ignoring case is also registered
			// as "default". SingleOrDefault throws if two creators share that name ignoring case,
			// and no match leaves Elasticsearch's built-in default.
			var defaultAnalyzer = customAnalyzerCreators.SingleOrDefault(o => o.Name.EqualsIgnoreCase(defaultAnalyzerName));
			if (defaultAnalyzer != null)
			{
				analyzersDescriptor = analyzersDescriptor.UserDefined("default", defaultAnalyzer.Create());
			}

			return analyzersDescriptor;
		}

		/// <summary>
		/// Every token filter creator is registered with whatever its Create returns. Unlike
		/// analyzers and tokenizers, there is no null handling here.
		/// </summary>
		private TokenFiltersDescriptor GetTokenFilters(System.Collections.Generic.ICollection<TokenFilters.ICustomTokenFilterCreator> customTokenFilterCreators, TokenFiltersDescriptor tokenFiltersDescriptor)
		{
			if (customTokenFilterCreators == null)
			{
				return tokenFiltersDescriptor;
			}

			foreach (var item in customTokenFilterCreators)
			{
				tokenFiltersDescriptor = tokenFiltersDescriptor.UserDefined(item.Name, item.Create());
			}

			return tokenFiltersDescriptor;
		}

		/// <summary>
		/// Registers every char filter creator's result under its name. A null collection adds
		/// nothing.
		/// </summary>
		private CharFiltersDescriptor GetCharFilters(System.Collections.Generic.ICollection<CharFilters.ICustomCharFilterCreator> customCharFilterCreators, CharFiltersDescriptor charFiltersDescriptor)
		{
			if (customCharFilterCreators == null)
			{
				return charFiltersDescriptor;
			}

			foreach (var item in customCharFilterCreators)
			{
				charFiltersDescriptor = charFiltersDescriptor.UserDefined(item.Name, item.Create());
			}

			return charFiltersDescriptor;
		}

		/// <summary>
		/// A tokenizer creator returning null is skipped entirely, so no tokenizer is registered
		/// under its name.
		/// </summary>
		private TokenizersDescriptor GetTokenizers(System.Collections.Generic.ICollection<Tokenizers.ICustomTokenizerCreator> customTokenizerCreators, TokenizersDescriptor tokenizersDescriptor)
		{
			if (customTokenizerCreators == null)
			{
				return tokenizersDescriptor;
			}

			foreach (var item in customTokenizerCreators)
			{
				var tokenizer = item.Create();
				if (tokenizer != null)
				{
					tokenizersDescriptor = tokenizersDescriptor.UserDefined(item.Name, tokenizer);
				}
			}

			return tokenizersDescriptor;
		}

        /// <summary>
        /// Finds the index that currently holds the "&lt;current&gt;_&lt;type&gt;" alias, taking
        /// the first key if several hold it. BulkAlias removes it there and adds it to the new
        /// index in one request.
        /// </summary>
        protected void SwapAlias(string newIndexName, string indexType, Action<string> logMessage = null)
        {
            var currentAliasedIndex = this.elasticsearchIndex.Client.NestElasticClient(indexType).Indices.GetAlias(
                    null,
				o => o.AllIndices()
					.Index($"{this.elasticsearchIndex.Client.GetCurrentIndexNameAsync().GetAwaiter().GetResult()}_{indexType}")).Indices.Keys.FirstOrDefault();

            // The logged alias text is the current index name only, without the "_<type>" suffix.
            if (logMessage != null)
            {
                logMessage.Invoke(string.Format("ElasticsearchV7 - Swapping alias {0} from {1} to {2}", this.elasticsearchIndex.Client.GetCurrentIndexNameAsync().GetAwaiter().GetResult(), currentAliasedIndex, newIndexName));
            }

            var aliasResponse = this.elasticsearchIndex.Client.NestElasticClient(indexType).Indices.BulkAlias(
                    a =>
                        a.Remove(remove => remove.Index(currentAliasedIndex.Name).Alias(this.elasticsearchIndex.Client.GetCurrentIndexNameAsync().GetAwaiter().GetResult() + "_" + indexType)).Add(add => add.Index(newIndexName).Alias(this.elasticsearchIndex.Client.GetCurrentIndexNameAsync().GetAwaiter().GetResult() + "_" + indexType)));

            // Old indexes are deleted only after the alias change succeeds. On failure, the old
            // index stays in service and the new one is left in place.
            if (aliasResponse.IsValid)
            {
                this.DeleteOldIndexes(newIndexName, indexType, logMessage);
            }
        }

		/// <summary>
		/// Reads index.creation_date, a millisecond timestamp in the settings, of the first index
		/// the response returns for this name.
		/// </summary>
		protected virtual long GetIndexCreationDate(string indexName, string indexType)
		{
			return Convert.ToInt64(this.elasticsearchIndex.Client.NestElasticClient(indexType)
				.Indices
                .GetSettings(
                    null,
				    o => o.Index(indexName))
				.Indices
				.First()
				.Value
				.Settings["index.creation_date"]);
		}

		/// <summary>
		/// Reads the creation date of every index, and the filter path trims the response to just
		/// that setting.
		/// </summary>
		protected virtual System.Collections.Generic.IReadOnlyDictionary<IndexName, IndexState> GetIndexSettingsDictionary(string indexType)
		{
			return this.elasticsearchIndex.Client.NestElasticClient(indexType).Indices.GetSettings(null, o => o.Index("*")
					.FilterPath(new[] { "*.settings.index.creation_date" }))
				.Indices;
		}

		protected virtual void DeleteIndex(IndexName indexName, string indexType)
		{
			this.elasticsearchIndex.Client.NestElasticClient(indexType).Indices.Delete(indexName);
		}

		/// <summary>
		/// Deletes indexes of this type that are older than the newly created one. The name checks
		/// below ensure only GUID-suffixed indexes built by CreateNewIndex for this type can match.
		/// </summary>
		protected virtual void DeleteOldIndexes(string indexName, string indexType, Action<string> logMessage = null)
		{
            if (logMessage != null)
            {
                logMessage.Invoke("ElasticsearchV7 - Getting index creation date");
            }

			var newIndexCreationDate = this.GetIndexCreationDate(indexName, indexType);

            if (logMessage != null)
            {
                logMessage.Invoke("ElasticsearchV7 - Getting index settings");
            }

            var indices = this.GetIndexSettingsDictionary(indexType);

            // 37 is the hyphen plus a 36-character GUID. For the prefix "shop_product" (12
            // characters), only 49-character names match. A bare "shop_product" index or another
            // type's index never does.
            int digits = 37;
			var currentIndexName = this.elasticsearchIndex.Client.GetCurrentIndexNameAsync().GetAwaiter().GetResult() + "_" + indexType;
			var indexNameLength = currentIndexName.Length + digits;

            // The new index itself is excluded by name. Indexes created at or after its timestamp
            // are also kept.
            var allIndexes = indices.Where(o =>
					o.Key.Name.Length == indexNameLength && o.Key.Name.StartsWith(currentIndexName) && o.Key != indexName && Convert.ToInt64(o.Value.Settings["index.creation_date"]) < newIndexCreationDate)
				.Select(o => o.Key)
				.ToList();

            foreach (var oldIndex in allIndexes)
            {
                if (logMessage != null)
                {
                    logMessage.Invoke(string.Format("ElasticsearchV7 - Deleting index {0}", oldIndex));
                }

                this.DeleteIndex(oldIndex, indexType);
            }
		}
	}
}
