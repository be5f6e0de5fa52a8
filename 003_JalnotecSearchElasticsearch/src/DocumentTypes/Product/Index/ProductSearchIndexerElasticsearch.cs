/*
 * Builds the product search index in Elasticsearch by feeding repository sequences to the base
 * class's BatchIndexItems, then resetting product index flags in the database. A full run indexes
 * every product in one pass. An incremental run indexes changed products and then makes a second
 * pass over deactivated products. The flag reset runs only after all indexing passes return, so a
 * failed run leaves the flags set.
 */
namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Index
{
    using System;
    using Jalnotec.Core.EntityFramework;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.Search;
    using Jalnotec.Search.Elasticsearch.SystemSettings;

    [DependencySystemSetting("SearchGeneral", "SearchIndexerName", "Elasticsearch")]
    public sealed class ProductSearchIndexerElasticsearch : BaseSearchIndexer<ElasticsearchProduct>, IProductSearchIndexer
    {
        private readonly IElasticsearchProductRepository elasticsearchProductRepository;
        private readonly IDbConnectionFactory dbConnectionFactory;                	
        
        public ProductSearchIndexerElasticsearch(
            IElasticsearchIndex index,
            SearchIndexSettings searchIndexSettings,
            IElasticsearchProductRepository elasticsearchProductRepository,
            IDbConnectionFactory dbConnectionFactory)
            : base(index, searchIndexSettings)
        {
            this.elasticsearchProductRepository = elasticsearchProductRepository;
            this.dbConnectionFactory = dbConnectionFactory;
        }

        public void BuildProductSearchIndex(string indexName = null, bool incremental = false, Action<string> logMessage = null, Action<string> logWarning = null, string searchProvider = null)
        {
            try
            {
                // Taken before any product is read, so RunQuery's cutoff only covers changes made
                // before this run started.
                var startedOn = DateTimeOffset.UtcNow;
                logMessage?.Invoke("Starting to index products.");

                if (incremental)
                {
                    // The two incremental passes differ only in the last flag argument; the full
                    // pass is the only call that sets the first flag.
                    this.BatchIndexItems(indexName, this.elasticsearchProductRepository.GetIncrementalElasticsearchProducts, "product", logMessage, false, false);
                    this.BatchIndexItems(indexName, this.elasticsearchProductRepository.GetDeactivatedElasticsearchProducts, "product", logMessage, false, true);
                }
                else
                {
                    this.BatchIndexItems(indexName, this.elasticsearchProductRepository.GetAllElasticsearchProducts, "product", logMessage, true, false);
                }

                this.RunQuery(startedOn);

                logMessage?.Invoke("Product index is complete.");
            }
            catch (Exception exception)
            {
                // Logs through logMessage rather than logWarning, then rethrows, so RunQuery is
                // skipped and the caller still sees the failure.
                logMessage?.Invoke("Search indexer exception: " + exception.Message + " " + exception.StackTrace);

                throw;
            }
        }

        private void RunQuery(DateTimeOffset startedOn)
        {
            using (var connection = this.dbConnectionFactory.CreateConnection())
            using (var command = connection.CreateCommand())
            {
                // The connection is opened explicitly before the command runs; both are disposed
                // by the using blocks.
                connection.Open();

                // This clears the flagged products last changed before this run began; one changed
                // while it was enumerating keeps its flag for the next run.
                command.CommandText = "UPDATE product SET indexstatus = 0 WHERE indexstatus = 1 AND modifiedon < @startedOn";
                DbConnectionFactory.AddParameter(command, "startedOn", startedOn);
                // ADO.NET command timeout in seconds, here one hour, for an update that may touch
                // many rows.
                command.CommandTimeout = 3600;
                command.ExecuteNonQuery();
            }
        }        
    }
}
