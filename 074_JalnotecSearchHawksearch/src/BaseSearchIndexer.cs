/*
 * Pushes items from a caller-supplied source into a Hawksearch index, or deletes them from it, in
 * concurrent bulk batches. BatchIndexItemsAsync tags each run with a fresh version Guid and groups
 * the items into rounds. In each round it sends several bulk requests at once, tallies the
 * successes and throws on any failure. It can then purge documents of the same type left from
 * earlier runs. BuildErrorMessage turns failed or warning responses into the text that is logged
 * and thrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using Jalnotec.Search.Hawksearch.SystemSettings;
using Jalnotec.Search.Shared;
using Jalnotec.Common.Extensions;

namespace Jalnotec.Search.Hawksearch
{
    public class BaseSearchIndexer<T>
        where T : class
    {
        protected readonly IHawksearchIndex Index;
        protected readonly HawksearchSearchIndexSettings SearchIndexSettings;

        public BaseSearchIndexer(IHawksearchIndex index, HawksearchSearchIndexSettings searchIndexSettings)
        {
            this.Index = index;
            this.SearchIndexSettings = searchIndexSettings;
        }

        protected async Task BatchIndexItemsAsync(string indexName, Func<Guid, IEnumerable<T>> repositoryGetFunc, string indexType, Action<string> logMessage = null, bool deletePriorVersions = true, bool deleteItems = false )
        {
            try
            {
                // A null index name falls back to the index the client reports as current.
                indexName = indexName ?? await this.Index.Client.GetCurrentIndexNameAsync();
                // The closing delete-by-query removes every document of this type whose version
                // differs from this Guid, so items from repositoryGetFunc that don't carry it in
                // their version field would be purged.
                var version = Guid.NewGuid();
                var batchSize = SearchIndexSettings.BatchSize;
                var concurrentRequests = SearchIndexSettings.ConcurrentRequests;

                int countIndexed = 0;
                // Each request holds at most 125 items. For example, BatchSize 500 with
                // ConcurrentRequests 4 gives rounds of 500 items, split into four requests of 125.
                if (batchSize > 125)
                {
                    batchSize = 125;
                }
                var items = repositoryGetFunc(version);
                foreach (var batchOfItems in items.Batch(batchSize * concurrentRequests))
                {
                    var indexTasks = new List<Task<ISearchBulkResponse>>();
                    foreach (var item in batchOfItems.Batch(batchSize))
                    {
                        indexTasks.Add(deleteItems ? this.Index.Client.DeleteManyAsync<T>(item, indexName) : this.Index.Client.IndexManyAsync<T>(item, indexName, indexType));
                    }
                    var responses = await Task.WhenAll(indexTasks).ConfigureAwait(false);
                    // The count accumulates across rounds, so each log line reports a running
                    // total rather than this round alone.
                    countIndexed += responses.Sum(o => o.Summary.Succeeded);

                    // A single invalid response, or any failed item, aborts the whole run. Later
                    // rounds are never sent and the prior-version purge is skipped.
                    var invalidResponses = responses.Where(o => !o.IsValid || o.Summary.Failed > 0).ToList();
                    if (invalidResponses.Count > 0)
                    {
                        var errorMessage = BuildErrorMessage(invalidResponses);
                        logMessage?.Invoke(errorMessage);
                        throw new InvalidOperationException(errorMessage);
                    }
                    // Warnings don't stop the run; they are only logged.
                    if (responses.Any(o => o.Summary.Warnings > 0))
                    {
                        logMessage?.Invoke(BuildErrorMessage(responses.Where(o => o.Summary.Warnings > 0).ToList()));

                    }
                    if (deleteItems)
                    {
                        logMessage?.Invoke($"{countIndexed} item(s) have been deleted.");
                    }
                    else
                    {
                        logMessage?.Invoke($"{countIndexed} item(s) have been indexed.");
                    }
                }

                // This runs only after every round succeeded, and it also runs in delete mode
                // unless the caller turns it off. The type is lowercased to match the stored type
                // value.
                if (deletePriorVersions)
                {
                    await Index.Client.DeleteByQueryAsync($"(type.keyword: \"{indexType.ToLower()}\" AND NOT version.keyword: \"{version}\")");
                }
            }
            catch (Exception ex)
            {
                // The exception is logged with its stack trace, then rethrown with its original
                // stack.
                logMessage?.Invoke(ex.Message + " " + ex.StackTrace);
                throw;
            }
        }

        /// <summary>
        /// For each response this appends a line for any non-OK HTTP status and up to ten item
        /// lines. An exception while reading the responses is swallowed and replaced by a generic
        /// status-code line. The result is prefixed with the runtime type name, so subclasses are
        /// identified; if no text was gathered, an "unknown exception" message is returned instead.
        /// </summary>
        protected virtual string BuildErrorMessage(List<ISearchBulkResponse> invalidResponses)
        {
            var sb = new StringBuilder(100);
            var statusCodes = string.Empty;
            try 
            {
                foreach (var response in invalidResponses)
                {
                    if (response.HttpResponse.StatusCode != HttpStatusCode.OK)
                    {
                        sb.AppendLine($"ConnectionStatus HttpStatusCode: {response.HttpResponse.StatusCode}");
                    }


                    if (response.Items.Any())
                    {
                        foreach (var item in response.Items.Take(10))
                        {
                            sb.AppendLine("Item with Errors : " + item.Status + " " + item.Message + " " + item.IgnoredFields + " " + item.Item);
                        }
                    }
                }
                if (sb.Length == 0)
                    statusCodes = string.Join(", ", invalidResponses.Select(o => o.HttpResponse?.StatusCode).Distinct());
            }
            catch
            {
                sb.AppendLine($"The Hawksearch request failed with the following status codes ({statusCodes})");
            }

            if (sb.Length > 0)
            { return "Search indexing error using indexer: " + GetType().FullName + Environment.NewLine + sb; }
            return "Unknown exception occurred when indexing using indexer: " + GetType().FullName + "!";
        }
    }
}
