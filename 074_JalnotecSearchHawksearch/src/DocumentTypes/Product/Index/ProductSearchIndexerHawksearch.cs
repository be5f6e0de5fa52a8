/*
 * Builds the product search index by streaming documents from the product repository into batched
 * index writes. A full build sends every product in one pass. An incremental build sends changed
 * products and then id-only documents for deactivated ones. After the writes finish, a SQL update
 * clears the pending flag; any failure is logged and rethrown.
 */
using System;
using System.Collections.ObjectModel;
using System.Data;
using System.Data.SqlClient;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Search;
using Jalnotec.Search.Hawksearch.DocumentTypes.Product.Index;
using Jalnotec.Search.Hawksearch.SystemSettings;

namespace Jalnotec.Search.Hawksearch.DocumentTypes.Product.Index
{
    [DependencySystemSetting("SearchGeneral", "SearchIndexerName", "Hawksearch")]
    public sealed class ProductSearchIndexerHawksearch : BaseSearchIndexer<HawksearchProduct>, IProductSearchIndexer, IThirdPartyProductSearchIndexer
    {
        private readonly IHawksearchProductRepository hawksearchProductRepository;
        private readonly IUnitOfWorkFactory unitOfWorkFactory;

        public ProductSearchIndexerHawksearch(IHawksearchIndex index, HawksearchSearchIndexSettings searchIndexSettings, IUnitOfWorkFactory unitOfWorkFactory, IHawksearchProductRepository hawksearchProductRepository)
            : base(index, searchIndexSettings)
        {
            this.hawksearchProductRepository = hawksearchProductRepository;
            this.unitOfWorkFactory = unitOfWorkFactory;
        }

        public void BuildProductSearchIndex(string indexName = null, bool incremental = false, Action<string> logMessage = null)
        {
            try
            {
                IUnitOfWork unitOfWork = this.unitOfWorkFactory.GetUnitOfWork();
                // Taken before any reads, so products edited while this run is indexing have a
                // later modifiedon and keep their flag.
                var startedOn = DateTimeOffset.UtcNow;

                if (logMessage != null)
                {
                    logMessage("Starting to index products.");
                }

                if (incremental)
                {
                    // Blocking on each task makes the batches finish in order before the flag
                    // update, and GetAwaiter().GetResult() rethrows the task's own exception
                    // rather than an AggregateException.
                    BatchIndexItemsAsync(indexName, this.hawksearchProductRepository.GetIncrementalHawksearchProducts, "product", logMessage, false).GetAwaiter().GetResult();
                    // Deactivated products are sent after the changed ones, with an extra true
                    // argument that the changed-product call does not pass.
                    BatchIndexItemsAsync(indexName, this.hawksearchProductRepository.GetDeactivatedHawksearchProducts, "product", logMessage, false, true).GetAwaiter().GetResult();
                }
                else
                {
                    BatchIndexItemsAsync(indexName, this.hawksearchProductRepository.GetAllHawksearchProducts, "product", logMessage, true).GetAwaiter().GetResult();
                }

                // Clears the pending flag only after indexing, and only of products last changed
                // before this run began. If any batch throws, this is skipped, so the products stay
                // flagged for the next run.
                unitOfWork.DataProvider.SqlExecuteNonQuery("UPDATE product SET indexstatus = 0 WHERE indexstatus = 1 AND modifiedon < @startedOn", new Collection<IDbDataParameter> { new SqlParameter("startedOn", startedOn) });

                if (logMessage != null)
                {
                    logMessage("Product index is complete.");
                }
            }
            catch (Exception ex)
            {
                if (logMessage != null)
                {
                    // The message and stack trace go to the caller's log before the exception
                    // leaves this method.
                    logMessage(string.Concat("Search indexer exception: ", ex.Message, " ", ex.StackTrace));
                }

                // A bare throw keeps the original stack trace for the caller.
                throw;
            }
        }
    }
}
