/*
 * Product search indexer for Elasticsearch; the attribute associates it with the SearchGeneral
 * SearchIndexerName setting value ElasticsearchNext. An incremental build first indexes changed
 * products and then sends the deactivated-product entries. A full build indexes every product.
 * After the batches finish, a SQL update clears the index flag on products not modified since the
 * build began. Any exception is logged with its message and stack trace and then rethrown.
 */
using System;
using System.Collections.ObjectModel;
using System.Data;
using System.Data.SqlClient;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Search;
using Jalnotec.Search.ElasticsearchNext.SystemSettings;

namespace Jalnotec.Search.ElasticsearchNext.DocumentTypes.Product.Index
{
    [DependencySystemSetting("SearchGeneral", "SearchIndexerName", "ElasticsearchNext")]
    public sealed class ProductSearchIndexerElasticsearch : BaseSearchIndexer<ElasticsearchProduct>, IProductSearchIndexer
    {
        private readonly IElasticsearchProductRepository elasticsearchProductRepository;
        private readonly IUnitOfWorkFactory unitOfWorkFactory;

        public ProductSearchIndexerElasticsearch(IElasticsearchIndex index, ElasticsearchSearchIndexSettings elasticsearchSearchIndexSettings, IUnitOfWorkFactory unitOfWorkFactory, IElasticsearchProductRepository elasticsearchProductRepository) : base(index, elasticsearchSearchIndexSettings)
        {
            this.elasticsearchProductRepository = elasticsearchProductRepository;
            this.unitOfWorkFactory = unitOfWorkFactory;
        }

        public void BuildProductSearchIndex(string indexName = null, bool incremental = false, Action<string> logMessage = null, Action<string> logWarning = null, string searchProvider = null)
        {
            try
            {
                // The unit of work is obtained before indexing and used afterwards only for the
                // flag reset.
                var unitOfWork = unitOfWorkFactory.GetUnitOfWork();
                var startedOn = DateTimeOffset.UtcNow;
                logMessage?.Invoke("ElasticsearchNext- Starting to index products.");

                if (incremental)
                {
                    // Changed products are indexed before the deactivated entries are sent.
                    BatchIndexItems(indexName, this.elasticsearchProductRepository.GetIncrementalElasticsearchProducts, "product", logMessage, false);
                    BatchIndexItems(indexName, this.elasticsearchProductRepository.GetDeactivatedElasticsearchProducts, "product", logMessage, false, true);
                }
                else
                {
                    // Only the full build passes true for this argument; both incremental calls
                    // pass false.
                    BatchIndexItems(indexName, this.elasticsearchProductRepository.GetAllElasticsearchProducts, "product", logMessage, true);
                }

                // The flag reset runs only after every batch finished; an exception earlier skips
                // it, so flagged products stay flagged for the next incremental run. A product
                // changed after this run began keeps its flag too.
                unitOfWork.DataProvider.SqlExecuteNonQuery("UPDATE product SET indexstatus = 0 WHERE indexstatus = 1 AND modifiedon < @startedOn", new Collection<IDbDataParameter> { new SqlParameter("startedOn", startedOn) });

                logMessage?.Invoke("ElasticsearchNext- Product index is complete.");
            }
            catch (Exception e)
            {
                logMessage?.Invoke("ElasticsearchNext- Search indexer exception: " + e.Message + " " + e.StackTrace);
                // A bare throw rethrows with the original stack trace after logging.
                throw;
            }
        }
    }
}
