namespace Jalnotec.Search.GoogleCloudRetailSearch
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Search.GoogleCloudRetailSearch.Client.Models;
    using Jalnotec.Search.GoogleCloudRetailSearch.DocumentTypes.Product;
    using Jalnotec.Search.GoogleCloudRetailSearch.Extensions;
    using Jalnotec.Search.GoogleCloudRetailSearch.Models;
    using Jalnotec.Search.GoogleCloudRetailSearch.Settings;
    using Jalnotec.Search.Shared;

    /// <inheritdoc />
    public class GoogleCloudRetailSearchIndex : IGoogleCloudRetailSearchIndex
    {
        private readonly IGoogleCloudRetailSharedSearchClient googleRetailSearchClient;
        private readonly NorsaViaSearchSettings settings;

        /// <summary>
        /// Initializes a new instance of the <see cref="GoogleCloudRetailSearchIndex"/> class.
        /// </summary>
        /// <param name="googleRetailSearchClient">The Google Retail Search client.</param>
        /// <param name="settings">The settings.</param>
        public GoogleCloudRetailSearchIndex(IGoogleCloudRetailSharedSearchClient googleRetailSearchClient, NorsaViaSearchSettings settings)
        {
            this.googleRetailSearchClient = googleRetailSearchClient;
            this.settings = settings;
        }

        /// <inheritdoc />
        public IGoogleCloudRetailSharedSearchClient GoogleRetailSearch => this.googleRetailSearchClient;

        /// <inheritdoc />
        public System.Threading.Tasks.Task<ISearchBulkResponse> DeleteManyAsync<T>(System.Collections.Generic.IEnumerable<T> items, string indexName)
        {
            throw new System.NotSupportedException();
        }

        /// <inheritdoc />
        public System.Threading.Tasks.Task<string> GetCurrentIndexNameAsync()
        {
            return googleRetailSearchClient.GetCurrentIndexNameAsync();
        }

        /// <inheritdoc />
        public async System.Threading.Tasks.Task<ISearchBulkResponse> IndexManyAsync<T>(System.Collections.Generic.IEnumerable<T> items, string indexName, string indexType, string language, System.Action<string> logMessage = null, System.Action<string> logWarning = null)
        {
            // The input is enumerated once here, so Total and the product list both come from this
            // single snapshot.
            var itemsBatch = items.ToList();
            // Only the generic type argument is checked; a call with T declared as a base type
            // throws even if every item is a product.
            if (typeof(T) != typeof(GoogleCloudRetailSearchProduct))
            {
                throw new System.InvalidOperationException("Google retail search only supports indexing products");
            }

            try
            {
                // OfType drops nulls and items of other runtime types, so Total can be larger than
                // the number of products sent.
                var productRecords = itemsBatch.OfType<GoogleCloudRetailSearchProduct>().ToList();
                // Warnings are de-duplicated across the whole batch, so a message shared by many
                // products is logged once.
                LogProductWarningMessages(productRecords.SelectMany(o => o.WarningMessages).Distinct().ToList(), logWarning);

                // Website is always sent empty; the project id comes from settings, not from
                // indexName, which is ignored.
                var response = await googleRetailSearchClient.Client.Product.CreateManyAsync(new CreateManyProductRequest
                {
                    Website = string.Empty,
                    Language = language,
                    VelvoniaProjectId = settings.ProjectId,
                    Products = productRecords,
                });

                // A 400 status is counted as success because it is returned when the data has not
                // changed. Any other failure gets a synthetic 500 response so callers see a failed
                // HTTP result.
                return new GoogleCloudRetailBulkResponse
                {
                    IsValid = response.Success || response.Status == "400", // if there are no changes to data it returns a 400 response, which is fine.
                    Summary = new GoogleCloudRetailSearchIndexItemsSummary { Total = itemsBatch.Count() },
                    Items = new List<GoogleCloudRetailSearchItemResponse> { new GoogleCloudRetailSearchItemResponse { Item = response.Title, Message = response.Detail, Status = response.Status } },
                    HttpResponse = response.Success || response.Status == "400" ? null : new System.Net.Http.HttpResponseMessage(System.Net.HttpStatusCode.InternalServerError),
                };
            }
            catch (System.Exception ex)
            {
                // Both message and stack trace go to the caller's log before rethrowing; with no
                // logMessage the details survive only in the wrapped inner exception.
                logMessage?.Invoke("Failed to Insert Many Items, NorsaViaSearchProductClient: " + ex.Message + " " + ex.StackTrace);
                throw new System.Exception("Failed to index Retail Search products calling Velvonia Commerce Search services.", ex);
            }
        }

        /// <summary>
        /// Logs a list of warning messages using the specified logger, if the logger is not null. If the logger is null,
        /// logs the joined warning messages as a warning to the default log.
        /// </summary>
        /// <param name="warningMessages">The list of warning messages to be logged. If the list is empty, no logging occurs.</param>
        /// <param name="externalLog">An optional action used to log warning messages.</param>
        private static void LogProductWarningMessages(List<string> warningMessages, Action<string> externalLog = null)
        {
            // Empty list: nothing is logged, not even to the default log.
            if (warningMessages.Count == 0)
            {
                return;
            }

            // When a caller logger is given, the default log is skipped entirely.
            if (externalLog != null)
            {
                externalLog.Invoke(string.Join("; ", warningMessages));
                return;
            }

            Common.Logging.LogHelper.For(typeof(GoogleCloudRetailSearchIndex)).Warn(string.Join("; ", warningMessages));
        }
    }
}
