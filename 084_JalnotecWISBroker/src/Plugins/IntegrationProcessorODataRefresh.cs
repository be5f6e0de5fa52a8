/*
 * Reads an entire OData collection over HTTP one page at a time and returns it as a single
 * DataTable inside a DataSet. Execute uses the step's connection override, or the job's connection
 * if there is none, and gets an HTTP client and a bearer token once. It then repeatedly builds a
 * paged URI with GetRequestUri, sends it with DoRequest and collects the items in the JSON "value"
 * array, stopping when a page comes back short. FlattenProperties turns nested objects into dotted
 * keys, and CreateDataTable turns those keys into columns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Dynamic;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using Jalnotec.Common.Dependencies;
using Jalnotec.Common.HttpUtilities;
using Jalnotec.WIS.Broker.Providers;
using Newtonsoft.Json.Linq;

namespace Jalnotec.WIS.Broker.Plugins
{
    using Jalnotec.WIS.Broker.Interfaces;
    using Jalnotec.WIS.Broker.WebIntegrationService;

    public class IntegrationProcessorODataRefresh : IIntegrationProcessor
    {
        private readonly HttpClientProvider httpClientProvider;
        private readonly OAuthTokenProvider oAuthTokenProvider;

        public IntegrationProcessorODataRefresh(HttpClientProvider httpClientProvider)
        {
            this.httpClientProvider = httpClientProvider;
            // The token provider is created here rather than injected, so both constructors use
            // the same kind.
            this.oAuthTokenProvider = new OAuthTokenProvider();
        }

        /// <summary>
        /// The parameterless constructor resolves the client provider from the global dependency
        /// locator.
        /// </summary>
        public IntegrationProcessorODataRefresh()
            : this(DependencyLocator.Current.GetInstance<HttpClientProvider>())
        {
        }

        public virtual DataSet Execute(SiteConnection siteConnection, IntegrationJob integrationJob, JobDefinitionStep jobStep)
        {
            var integrationJobLogger = new IntegrationJobLogger(siteConnection, integrationJob);

            var integrationConnection = jobStep.IntegrationConnectionOverride
                ?? integrationJob.JobDefinition.IntegrationConnection;

            // Requests below carry relative URIs, so they rely on the client built from this Url
            // to resolve them.
            var httpClient = this.httpClientProvider.GetHttpClient(new Uri(integrationConnection.Url), null);
            // Fetched once and reused on every page request; a long paging run sends this same
            // token each time.
            var accessToken = this.oAuthTokenProvider.GetAccessToken(integrationConnection);

            var results = new List<ExpandoObject>();
            var pageNbr = 0;
            var pageSize = GetPageSize(integrationJob);
            int pageCount;
            do
            {
                // A new message is built for each page because an HttpRequestMessage cannot be
                // sent twice.
                var httpRequest = new HttpRequestMessage();
                httpRequest.Headers.Authorization = new AuthenticationHeaderValue("Bearer", accessToken);
                httpRequest.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                var requestUri = this.GetRequestUri(jobStep, pageNbr, pageSize);

                integrationJobLogger.Debug("Starting executing request: " + requestUri);
                httpRequest.RequestUri = new Uri(requestUri, UriKind.Relative);

                var responseJson = this.DoRequest(httpClient, httpRequest);
                var jsonObject = JObject.Parse(responseJson);

                var valueElements = jsonObject["value"];
                // Each JSON object in the page becomes an ExpandoObject; nested JSON objects
                // become nested ExpandoObjects.
                var items = valueElements.ToObject<List<ExpandoObject>>();
                results.AddRange(items);

                // Paging stops on the first page with fewer items than pageSize: with a size of
                // 500 and 1200 rows the pages hold 500, 500 and 200; with exactly 1000 rows a
                // fourth, empty page is requested.
                pageCount = items.Count;
                pageNbr++;
            }
            while (pageCount == pageSize);

            var flattenedResults = results.Select(o => FlattenProperties(o));
            var datatable = CreateDataTable(flattenedResults);
            // Sequence 2 and ObjectName "Orders" give the table name "2Orders".
            var tableName = string.Format(CultureInfo.InvariantCulture, "{0}{1}", jobStep.Sequence, jobStep.ObjectName);
            datatable.TableName = tableName;

            return new DataSet { Tables = { datatable } };
        }

        protected virtual string GetRequestUri(JobDefinitionStep jobDefinitionStep, int page, int pageSize)
        {
            // Page 2 with a size of 500 gives "?$top=500&$skip=1000"; FromClause is used as the
            // path that comes before the query string.
            string requestUri = $"{jobDefinitionStep.FromClause}?$top={pageSize}&$skip={page * pageSize}";
            if (!string.IsNullOrEmpty(jobDefinitionStep.SelectClause))
            {
                // $ select = Id, Description
                requestUri = requestUri + "&$select=" + jobDefinitionStep.SelectClause;
            }

            if (!string.IsNullOrEmpty(jobDefinitionStep.WhereClause))
            {
                // Use full where clause like this: $filter=TransactionDate gt 2023-02-23
                requestUri = requestUri + "&" + jobDefinitionStep.WhereClause;
            }

            return requestUri;
        }

        protected virtual string DoRequest(HttpClient httpClient, HttpRequestMessage httpRequest)
        {
            // Blocks on the async call; transport failures come out of .Result wrapped in an
            // AggregateException.
            using (var response = httpClient.SendAsync(httpRequest).Result)
            {
                if (response == null)
                {
                    throw new DataException("Error calling API. Response is null.");
                }

                if (!response.IsSuccessStatusCode)
                {
                    // A failed page throws, so the whole refresh fails and no partial results are
                    // returned.
                    throw new DataException($"Error calling API. Status Code: {response.StatusCode}. Reason Phrase: {response.ReasonPhrase}.");
                }

                return response.Content.ReadAsStringAsync().Result;
            }
        }

        internal static int GetPageSize(IntegrationJob integrationJob)
        {
            // A batch size of zero or less falls back to 500 rows per page.
            return integrationJob.JobDefinition.RefreshBatchSize <= 0 ? 500 : integrationJob.JobDefinition.RefreshBatchSize;
        }

        /// <summary>
        /// Recursively prefixes nested keys with their parent key, so {Id:1,
        /// Customer:{Address:{City:"X"}}} becomes Id and Customer.Address.City; any value that is
        /// not an ExpandoObject is kept as it is. Dictionary.Add throws if two paths flatten to the
        /// same key.
        /// </summary>
        internal static IDictionary<string, object> FlattenProperties(ExpandoObject expandoObject)
        {
            var flattenedProperties = new Dictionary<string, object>();
            foreach (var keyValuePair in expandoObject)
            {
                var childElement = keyValuePair.Value as ExpandoObject;
                if (childElement != null)
                {
                    foreach (var child in FlattenProperties(childElement))
                    {
                        flattenedProperties.Add(keyValuePair.Key + "." + child.Key, child.Value);
                    }

                    continue;
                }

                flattenedProperties.Add(keyValuePair.Key, keyValuePair.Value);
            }

            return flattenedProperties;
        }

        /// <summary>
        /// Columns are added the first time a key appears and have the default string type; a row
        /// that lacks a key holds DBNull in that column. The name lookup falls back to a
        /// case-insensitive match, so "id" and "Id" end up in one column.
        /// </summary>
        internal static DataTable CreateDataTable(IEnumerable<IDictionary<string, object>> flattenedResults)
        {
            var dataTable = new DataTable();
            foreach (var flattenedResult in flattenedResults)
            {
                var row = dataTable.NewRow();
                foreach (var keyValuePair in flattenedResult)
                {
                    var dataColumn = dataTable.Columns[keyValuePair.Key];
                    if (dataColumn == null)
                    {
                        dataColumn = new DataColumn(keyValuePair.Key);
                        dataTable.Columns.Add(dataColumn);
                    }

                    row[keyValuePair.Key] = keyValuePair.Value;
                }

                dataTable.Rows.Add(row);
            }

            return dataTable;
        }
    }
}
