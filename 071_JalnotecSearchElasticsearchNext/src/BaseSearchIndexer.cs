/*
 * Pushes items into an Elasticsearch index in bulk, or deletes them in bulk, through the NEST
 * client taken from the injected index. BatchIndexItems cuts the source into groups of BatchSize ×
 * ConcurrentRequests items. It runs one ProcessMiniBatchAsync per BatchSize slice of a group in
 * parallel and waits for the whole group before starting the next. A failed bulk call with status
 * 413 or 408 is retried by halving the batch again and again; any other failure, or a failure at
 * batch size 1, is logged and thrown. BuildErrorMessage turns failed responses into the text used
 * for logs and exceptions, and an item counter shared by the concurrent mini-batches feeds the
 * progress messages.
 */
namespace Jalnotec.Search.ElasticsearchNext
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net;
    using System.Text;
    using System.Threading.Tasks;

    using Jalnotec.Common.Extensions;
    using Nest;

    public class BaseSearchIndexer<T> where T : class
    {
        protected readonly IElasticsearchIndex Index;
        protected readonly Jalnotec.Search.ElasticsearchNext.SystemSettings.ElasticsearchSearchIndexSettings ElasticsearchSearchIndexSettings;
        /// <summary>
        /// Standard HTTP 413 (Payload Too Large) and 408 (Request Timeout); only these two statuses
        /// lead to a retry with smaller batches.
        /// </summary>
        private readonly int[] reTryHttpCodes = { 413, 408 };
        /// <summary>
        /// Running total of items the server accepted across all mini-batches on this instance;
        /// concurrent tasks update it, so it is only changed inside the lock in
        /// ProcessMiniBatchAsync.
        /// </summary>
        private int countIndexed;

        public BaseSearchIndexer(IElasticsearchIndex index, Jalnotec.Search.ElasticsearchNext.SystemSettings.ElasticsearchSearchIndexSettings elasticsearchSearchIndexSettings)
        {
            this.Index = index;
            this.ElasticsearchSearchIndexSettings = elasticsearchSearchIndexSettings;
        }

        /// <summary>
        /// Passes its arguments unchanged to ProcessMiniBatchAsync.
        /// </summary>
        [Obsolete("Use ProcessMiniBatchAsync instead")]
#pragma warning disable SA1202 // Elements must be ordered by access
#pragma warning disable SA1600 // Elements must be documented
        protected Task ProcessMiniBatch(IEnumerable<T> batch, int batchSize, int concurrentRequests, string indexName, string indexType, Action<string> logMessage = null, bool deleteItems = false)
#pragma warning restore SA1600 // Elements must be documented
#pragma warning restore SA1202 // Elements must be ordered by access
        {
            return this.ProcessMiniBatchAsync(batch, batchSize, concurrentRequests, indexName, indexType, logMessage, deleteItems);
        }

#pragma warning disable SA1600 // Elements must be documented
        protected async Task ProcessMiniBatchAsync(IEnumerable<T> batch, int batchSize, int concurrentRequests, string indexName, string indexType, Action<string> logMessage = null, bool deleteItems = false)
#pragma warning restore SA1600 // Elements must be documented
        {
            // Enumerated once so the same items can be sent, counted and split again on retry
            // without reading the source a second time.
            var batchList = batch.ToList();

            /* Execute the bulk operation */
            Nest.IndexName indexNameNest = indexName;
            // deleteItems chooses a bulk delete over a bulk index; both target the named index
            // through the client for indexType.
            var response = deleteItems ? await this.Index.Client.NestElasticClient(indexType).DeleteManyAsync(batchList, indexNameNest) : await this.Index.Client.NestElasticClient(indexType).IndexManyAsync(batchList, indexNameNest);

            var info = response.ApiCall;
            if (info.Success)
            {
                /* Update the counter */
                lock (this)
                {
                    // Only items the response marks valid are counted, so a batch of 100 with 3
                    // rejected items adds 97.
                    this.countIndexed += response.Items.Count(p => p.IsValid);
                    if (deleteItems)
                    {
                        logMessage?.Invoke($"{this.countIndexed} item(s) have been deleted.");
                    }
                    else
                    {
                        logMessage?.Invoke($"{this.countIndexed} item(s) have been indexed.");
                    }
                }

                /* Out of here */
                return;
            }

            /* Something went wrong */
            var invalidResponses = new List<Nest.BulkResponse> { response };
            string msg = this.BuildErrorMessage(invalidResponses);

            // A missing status code becomes 0, which is not a retry code, so such failures throw
            // at once; a batch of size 1 cannot be split any further.
            if (!this.reTryHttpCodes.Contains(info.HttpStatusCode ?? 0) || batchSize == 1)
            {
                if (batchSize == 1 && batchList.Count > 0)
                {
                    var firstItem = batchList.First();
                    // Reads a public Id property by reflection to name the failing item; if the
                    // type has none, the null is concatenated as an empty string.
                    msg += Environment.NewLine + "Error item id: " + firstItem.GetType().GetProperty("Id")?.GetValue(firstItem, null) + Environment.NewLine;
                }

                logMessage?.Invoke(msg);

                throw new InvalidOperationException(msg);
            }

            // Halves the size and rounds odd sizes up only when the half is above 2: 7 gives 3 and
            // then 4, 5 gives 2, 2 gives 1, so the recursion always reaches 1 and stops.
            int newBatchSize = batchSize / 2;
            if (batchSize % 2 == 1 && newBatchSize > 2)
            {
                ++newBatchSize;
            }

            msg = $"Elastic search batch size was decreased from {batchSize} to {newBatchSize} because of error: \n\r" + msg;
            logMessage?.Invoke(msg);

            // The smaller slices are sent one after another, not in parallel, and each one may be
            // halved again if it fails.
            foreach (var x in batchList.Batch(newBatchSize))
            {
                await this.ProcessMiniBatchAsync(x, newBatchSize, concurrentRequests, indexName, indexType, logMessage, deleteItems);
            }
        }

#pragma warning disable SA1600 // Elements must be documented
        protected void BatchIndexItems(string indexName, Func<Guid, IEnumerable<T>> repositoryGetFunc, string indexType, Action<string> logMessage = null, bool deletePriorVersions = true, bool deleteItems = false)
#pragma warning restore SA1600 // Elements must be documented
        {
            try
            {
                // When no name is given, the index is the client's current index name plus an
                // underscore and indexType, resolved synchronously.
                var indexMapName = indexName ?? $"{this.Index.Client.GetCurrentIndexNameAsync().GetAwaiter().GetResult()}_{indexType}";
                // A new version for each run; repositoryGetFunc receives it, and the delete step
                // afterwards keeps only documents whose version field equals it.
                var version = Guid.NewGuid();

                var batchSize = this.ElasticsearchSearchIndexSettings.BatchSize;
                var concurrentRequests = this.ElasticsearchSearchIndexSettings.ConcurrentRequests;

                // Groups of BatchSize × ConcurrentRequests items, e.g. 500 × 4 = 2000, each split
                // below into 4 mini-batches of 500 that are sent at the same time.
                foreach (var y in repositoryGetFunc.Invoke(version).Batch(batchSize * concurrentRequests))
                {
                    var executionTasks = new List<Task>();

                    foreach (var x in y.Batch(batchSize))
                    {
                        executionTasks.Add(this.ProcessMiniBatchAsync(x, batchSize, concurrentRequests, indexMapName, indexType, logMessage, deleteItems));
                    }

                    // Blocks until every mini-batch in the group finishes; if a task fails,
                    // GetResult throws, which stops the run before any later group and before the
                    // delete step.
                    Task.WhenAll(executionTasks).ConfigureAwait(false).GetAwaiter().GetResult();
                }

                if (deletePriorVersions)
                {
                    // Deletes every document in the index whose version term differs from this
                    // run's Guid, which means anything not written in this run with that version.
                    this.Index.Client.NestElasticClient(indexType).DeleteByQuery<T>(o => o.Index(indexMapName).Query(p => !p.Term(new Nest.Field("version"), version)));
                }
            }
            catch (Exception ex)
            {
                if (logMessage != null)
                {
                    // Logs the message and the stack trace, then rethrows the original exception
                    // unchanged.
                    logMessage.Invoke(ex.Message + " " + ex.StackTrace);
                }

                throw;
            }
        }

#pragma warning disable SA1600 // Elements must be documented
        [Obsolete("Please use BuildErrorMessage with IEnumerable<IBulkResponse> parameter instead, this methed is no longer be executed!")]
        protected virtual string BuildErrorMessage(List<Task<Nest.BulkResponse>> invalidResponses)
#pragma warning restore SA1600 // Elements must be documented
        {
            // Waits on each task's Result, then hands the responses to the overload that takes
            // responses.
            return this.BuildErrorMessage(invalidResponses.Select(x => x.Result));
        }

#pragma warning disable SA1600 // Elements must be documented
        /// <summary>
        /// For each response it collects the exception, the server error status and text, a non-200
        /// status or a note that there was none, and up to 10 failed items.
        /// </summary>
        protected virtual string BuildErrorMessage(IEnumerable<Nest.BulkResponse> invalidResponses)
#pragma warning restore SA1600 // Elements must be documented
        {
            var invalidMessage = new StringBuilder(100);
            var statusCodesMsg = string.Empty;
            try
            {
                /* Collect all errors from the failed responses */
                foreach (var response in invalidResponses)
                {
                    if (response.OriginalException != null)
                    {
                        invalidMessage.AppendLine(string.Format("Response Exception : {0}", response.OriginalException));
                    }

                    if (response.ServerError != null)
                    {
                        invalidMessage.AppendLine(string.Format("ServerError Status: {0}", response.ServerError.Status));
                        invalidMessage.AppendLine(string.Format("ServerError Error: {0}", response.ServerError.Error));
                    }

                    if (response.ApiCall.HttpStatusCode.HasValue)
                    {
                        var status = response.ApiCall.HttpStatusCode.GetValueOrDefault();
                        if (status != (int)HttpStatusCode.OK)
                        {
                            invalidMessage.AppendLine(string.Format("ConnectionStatus HttpStatusCode: {0}", status));
                        }
                    }
                    else
                    {
                        invalidMessage.AppendLine("ConnectionStatus HttpStatusCode is null");
                    }

                    // item with errors should not be null, but it can be null in some loads
                    if (response.ItemsWithErrors != null && response.ItemsWithErrors.Any())
                    {
                        // Only the first 10 failing items of each response are listed, which keeps
                        // the message short.
                        foreach (var item in response.ItemsWithErrors.Take(10))
                        {
                            invalidMessage.AppendLine(string.Format("Item with Errors : {0} {1}", item.Id, item.Error));
                        }
                    }
                }

                // Status codes are joined only when no detail was collected; the catch below uses
                // this text, which is still empty if the exception came before this point.
                if (invalidMessage.Length == 0)
                {
                    statusCodesMsg = string.Join(", ", invalidResponses.Select(o => o.ApiCall?.HttpStatusCode).Distinct());
                }
            }
            catch
            {
                invalidMessage.AppendLine("The elastic search request failed with the following status codes (" + statusCodesMsg + ")");
            }

            if (invalidMessage.Length != 0)
            {
                return "Search indexing error using indexer: " + this.GetType().FullName + Environment.NewLine + invalidMessage.ToString();
            }

            // Returned when no response gave any detail, e.g. a 200 response with no exception, no
            // server error and no failed items.
            return "Unknown exception occured when indexing using indexer: " + this.GetType().FullName + "!";
        }
    }
}
