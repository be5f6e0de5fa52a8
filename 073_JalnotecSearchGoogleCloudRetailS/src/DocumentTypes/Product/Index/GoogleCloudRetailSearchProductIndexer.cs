/*
 * Builds the Google Retail Search product index by handing the repository's product enumeration to
 * the inherited batch indexer under the "product" label. The async method reports start and
 * completion through the optional log callbacks. On failure it logs the message and stack trace,
 * then rethrows. The explicit IProductSearchIndexer member runs the same work synchronously for
 * callers of the non-async interface.
 */
namespace Jalnotec.Search.GoogleCloudRetailSearch.DocumentTypes.Product.Index
{
    using System;
    using System.Threading.Tasks;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.Search;
    using Jalnotec.Search.GoogleCloudRetailSearch.DocumentTypes.Product.Index.Pipelines;
    using Jalnotec.Search.GoogleCloudRetailSearch.Settings;

    /// <summary>
    /// Ties this indexer to the SearchGeneral group's SearchIndexerName setting with the value
    /// "Google Retail Search".
    /// </summary>
    [DependencySystemSetting("SearchGeneral", "SearchIndexerName", "Google Retail Search")]
    public sealed class GoogleCloudRetailSearchProductIndexer : BaseIndexer<GoogleCloudRetailSearchProduct>, IThirdPartyProductSearchIndexer
    {
        /// <summary>
        /// Supplies the product enumeration that the batch indexer pulls from.
        /// </summary>
        private IGoogleCloudRetailSearchProductRepository googleRetailProductIndexProcessor;

        public GoogleCloudRetailSearchProductIndexer(
            IGoogleCloudRetailSearchIndex index,
            IProductIndexPipeline productIndexPipline,
            GoogleCloudRetailSearchSystemSettings systemSettings,
            NorsaViaSearchSettings settings,
            IUnitOfWorkFactory unitOfWorkFactory,
            IGoogleCloudRetailSearchProductRepository googleRetailSearchProductRepository)
            : base(index, productIndexPipline, systemSettings, settings, unitOfWorkFactory)
        {
            this.googleRetailProductIndexProcessor = googleRetailSearchProductRepository;
        }

        public async Task BuildProductSearchIndexAsync(string indexName = null, bool incremental = false,
            Action<string> logMessage = null, Action<string> logWarning = null, string searchProvider = null)
        {
            logMessage?.Invoke("Google Retail Search - Starting to index products.");

            try
            {
                // The method group is passed uncalled, so products are produced only when the base
                // class enumerates them.
                await this.BatchIndexItemsAsync(
                    indexName,
                    this.googleRetailProductIndexProcessor.GetAllGoogleRetailSearchProducts,
                    "product",
                    logMessage,
                    logWarning).ConfigureAwait(false);
                logMessage?.Invoke("Google Retail Search - Product index is complete.");
            }
            catch (Exception ex)
            {
                logMessage?.Invoke($"Google Retail Search - Search indexer exception: {ex.Message} {ex.StackTrace}");
                // A bare throw keeps the original stack trace for callers after the message has
                // been logged.
                throw;
            }
        }

        /// <summary>
        /// Blocks on the async build; GetAwaiter().GetResult() surfaces the original exception
        /// rather than an AggregateException.
        /// </summary>
        void IProductSearchIndexer.BuildProductSearchIndex(string indexName, bool incremental,
            Action<string> logMessage, Action<string> logWarning, string searchProvider)
        {
            this.BuildProductSearchIndexAsync(indexName, incremental, logMessage, logWarning, searchProvider)
                .GetAwaiter()
                .GetResult();
        }
    }
}
