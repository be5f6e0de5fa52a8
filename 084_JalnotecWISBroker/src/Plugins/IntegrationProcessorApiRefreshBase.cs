namespace Jalnotec.WIS.Broker.Plugins
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Dynamic;
    using System.Globalization;
    using System.Linq;
    using System.Net.Http;

    using Jalnotec.Common;
    using Jalnotec.Common.HttpUtilities;
    using Jalnotec.WIS.Broker.Interfaces;
    using Jalnotec.WIS.Broker.Parameters.ApiRefresh;
    using Jalnotec.WIS.Broker.Providers;
    using Jalnotec.WIS.Broker.Results.ApiRefresh;
    using Jalnotec.WIS.Broker.WebIntegrationService;

    using Newtonsoft.Json.Linq;

    /// <summary>
    /// The integration processor that contains the base functionality for REST API refresh.
    /// </summary>
    public abstract class IntegrationProcessorApiRefreshBase
    {
        /// <summary>
        /// The HTTP client provider.
        /// </summary>
        private readonly HttpClientProvider httpClientProvider;

        /// <summary>
        /// Initializes a new instance of the <see cref="IntegrationProcessorApiRefreshBase"/> class.
        /// </summary>
        protected IntegrationProcessorApiRefreshBase()
        {
            this.httpClientProvider = new HttpClientProvider();
        }

        /// <summary>
        /// Executes the specified site connection.
        /// </summary>
        /// <param name="siteConnection">The site connection.</param>
        /// <param name="integrationJob">The integration job.</param>
        /// <param name="jobStep">The job step.</param>
        /// <returns>Data set.</returns>
        public virtual DataSet Execute(SiteConnection siteConnection, IntegrationJob integrationJob, JobDefinitionStep jobStep)
        {
            var jobLogger = new IntegrationJobLogger(siteConnection, integrationJob);
            var integrationConnection = jobStep.IntegrationConnectionOverride ?? integrationJob.JobDefinition.IntegrationConnection;
            var currentPage = 0;
            var pageSize = GetPageSize(integrationJob);
            var answer = new List<string>();

            // The subclass ends the loop by clearing ShouldRequestNextPage; it sees every earlier
            // response body through Responses, so it can stop on an empty or short page.
            while (true)
            {
                var results = this.GetRequestComponents(new GetRequestComponentsParameter
                {
                    IntegrationConnection = integrationConnection,
                    IntegrationJob = integrationJob,
                    JobDefinitionStep = jobStep,
                    Page = currentPage++,
                    PageSize = pageSize,
                    Responses = answer
                });

                if (!results.ShouldRequestNextPage)
                {
                    break;
                }

                jobLogger.Debug($"Starting executing request. Base Address: {results.BaseAddress}, Request Uri: {results.RequestUri}, {$"Method: {results.Method} "}{$"Request Content: {results.Content}"}", true);
                var response = DoRequest(this.httpClientProvider.GetHttpClient(new Uri(results.BaseAddress), null), results.RequestUri, results.Method, results.Content, results.Headers, jobLogger);
                answer.Add(response);
            }

            jobLogger.Debug("Starting parsing responses.", true);
            // These steps are deferred LINQ queries; parsing and flattening only run when
            // CreateDataTable enumerates them, so the log lines around them do not time that work.
            var parseResponseAnswer = answer.SelectMany(ParseResponse);
            jobLogger.Debug("Finished parsing responses.", true);

            jobLogger.Debug("Starting flattening responses.", true);
            var flattenResult = parseResponseAnswer.Select(FlattenResult);
            jobLogger.Debug("Finished flattening responses.", true);

            jobLogger.Debug("Starting creating data table.", true);
            var dataTable = CreateDataTable(flattenResult);
            // Prefixing the step sequence keeps table names apart when two steps read the same
            // object, for example sequence 3 and object "Orders" give "3Orders".
            var jobStepTableName = string.Format(CultureInfo.InvariantCulture, "{0}{1}", jobStep.Sequence, jobStep.ObjectName);
            dataTable.TableName = jobStepTableName;
            return new DataSet
            {
                Tables = { dataTable }
            };
        }

        /// <summary>
        /// Makes a call from the specified base address method, uses the HTTP client provider.
        /// </summary>
        /// <param name="httpClientProvider">The HTTP client provider.</param>
        /// <param name="baseAddress">The base address.</param>
        /// <param name="requestUri">The request URI.</param>
        /// <param name="method">The method.</param>
        /// <param name="content">The content.</param>
        /// <param name="requestHeaders">The request headers.</param>
        /// <returns>Returns the response body content.</returns>
        internal static string DoRequest(HttpClientProvider httpClientProvider, string baseAddress, string requestUri, HttpMethod method, HttpContent content, IDictionary<string, string> requestHeaders)
        {
            return DoRequest(httpClientProvider.GetHttpClient(new Uri(baseAddress), null), requestUri, method, content, requestHeaders);
        }

        /// <summary>
        /// Makes a call from the specified request components method, uses the HTTP client.
        /// </summary>
        /// <param name="httpClient">The HTTP client.</param>
        /// <param name="requestUri">The request URI.</param>
        /// <param name="method">The method.</param>
        /// <param name="content">The content.</param>
        /// <param name="requestHeaders">The request headers.</param>
        /// <returns>Returns the <see cref="string"/>.</returns>
        internal static string DoRequest(HttpClient httpClient, string requestUri, HttpMethod method, HttpContent content, IDictionary<string, string> requestHeaders)
        {
            return DoRequest(httpClient, requestUri, method, content, requestHeaders, null);
        }

        /// <summary>
        /// Makes a call from the specified request components method, uses the HTTP client and a job logger.
        /// </summary>
        /// <param name="httpClient">The HTTP client.</param>
        /// <param name="requestUri">The request URI.</param>
        /// <param name="method">The method.</param>
        /// <param name="content">The content.</param>
        /// <param name="requestHeaders">The request headers.</param>
        /// <param name="jobLogger">The job logger.</param>
        /// <returns>Returns the <see cref="string"/>.</returns>
        /// <exception cref="Exception">Thrown when the API call does not succeed.</exception>
        internal static string DoRequest(HttpClient httpClient, string requestUri, HttpMethod method, HttpContent content, IDictionary<string, string> requestHeaders, IIntegrationJobLogger jobLogger)
        {
            using (var requestMessage = new HttpRequestMessage(method, requestUri))
            {
                if (content != null)
                {
                    requestMessage.Content = content;
                }

                // Headers are added to the request message, not to the shared client, so they
                // never carry over to other calls. requestHeaders must not be null.
                requestHeaders.ToList().ForEach(o => requestMessage.Headers.Add(o.Key, o.Value));
                try
                {
                    using (var responseMessage = httpClient.SendAsync(requestMessage, System.Threading.CancellationToken.None).GetAwaiter().GetResult())
                    {
                        // The body is read before the status is checked so that an error reply's
                        // text can be put into the exception message.
                        var responseBodyContent = responseMessage?.Content?.ReadAsStringAsync().GetAwaiter().GetResult();
                        if (responseMessage == null || !responseMessage.IsSuccessStatusCode)
                        {
                            var message = $"Error calling API. Status Code: {responseMessage?.StatusCode}. " +
                                          $"Reason Phrase: {responseMessage?.ReasonPhrase}. {responseBodyContent}";
                            jobLogger?.Error(message, true);
                            throw new Exception(message);
                        }

                        return responseBodyContent;
                    }
                }
                catch (Exception exception)
                {
                    jobLogger?.Error(WindowsIntegrationBroker.GetFullErrorMessage(exception), true);
                    throw;
                }

            }
        }

        /// <summary>
        /// Gets the size of the page.
        /// </summary>
        /// <param name="integrationJob">The integration job.</param>
        /// <param name="defaultPageSize">Default size of the page.</param>
        /// <returns>Returns the <see cref="int"/>.</returns>
        internal static int GetPageSize(IntegrationJob integrationJob, int defaultPageSize = 500)
        {
            // A batch size of zero or less falls back to the default. For example, 0 gives 500,
            // and 200 stays 200.
            var pageSize = integrationJob.JobDefinition.RefreshBatchSize <= 0 ? defaultPageSize : integrationJob.JobDefinition.RefreshBatchSize;
            return pageSize;
        }

        /// <summary>
        /// Parses the response.
        /// </summary>
        /// <param name="response">The response.</param>
        /// <returns>Returns the response parsed.</returns>
        /// <exception cref="Exception">Thrown when the response holds an error message.</exception>
        internal static IEnumerable<IDictionary<string,object>> ParseResponse(string response)
        {
            // Descendants is lazy, so the error search and the array search below each walk the
            // parsed tree again from the root.
            var responseObject = JObject.Parse(response).Descendants();

            // Only the first value whose JSON path ends in "cErrorMessage" is checked, at any
            // depth; an empty or blank value there does not stop parsing.
            if (responseObject.FirstOrDefault(o => (o as JValue)?.Path.EndsWith("cErrorMessage") ?? false) is JValue firstErrorValue)
            {
                if (firstErrorValue.Value?.ToString().IsNotBlank() ?? false)
                {
                    throw new Exception(firstErrorValue.Value.ToString());
                }
            }

            // The rows are taken from the first array found in document order, so an array that
            // appears before the data array would be read instead. A response with no array at all
            // gives no rows.
            return responseObject.FirstOrDefault(o => o is JArray)?.ToObject<List<ExpandoObject>>() ?? new List<ExpandoObject>();
        }

        /// <summary>
        /// Flattens the result.
        /// </summary>
        /// <param name="result">The result.</param>
        /// <returns>Returns the flattened result.</returns>
        internal static IDictionary<string, object> FlattenResult(IDictionary<string, object> result)
        {
            var newObject = new Dictionary<string, object>();
            foreach (var kvp in result)
            {
                // Nested objects are merged with dotted keys. For example, {"a":{"b":1}} becomes
                // "a.b" = 1, and deeper levels give keys like "a.b.c".
                if (kvp.Value is ExpandoObject nestedObject)
                {
                    foreach (var item in FlattenResult(nestedObject))
                    {
                        newObject.Add(kvp.Key + "." + item.Key, item.Value);
                    }
                    continue;
                }

                // Arrays become one key per element with 1-based indexes, such as "tags[1]" and
                // "tags[2]". Elements are added as they are and are not flattened further.
                if (kvp.Value is List<object> list)
                {
                    for (var i = 0; i < list.Count; i++)
                    {
                        var item = list[i];
                        newObject.Add($"{kvp.Key}[{i+1}]", item);
                    }
                    continue;
                }

                // Add throws if a flattened key equals a key that already exists, for example a
                // literal "a.b" property next to a nested "a" holding "b".
                newObject.Add(kvp.Key, kvp.Value);
            }

            return newObject;
        }

        /// <summary>
        /// Creates a data table. From the specified results.
        /// </summary>
        /// <param name="results">The results.</param>
        /// <returns>Data table.</returns>
        internal static DataTable CreateDataTable(IEnumerable<IDictionary<string, object>> results)
        {
            var dataTable = new DataTable();
            foreach (var result in results)
            {
                var row = dataTable.NewRow();
                foreach (var kvp in result)
                {
                    // Columns are created as each new key first appears. Rows that lack a key
                    // leave that cell as DBNull, so the number of columns is the union of all
                    // keys.
                    var dataColumn = dataTable.Columns[kvp.Key];
                    if (dataColumn == null)
                    {
                        // New columns take the default string type, so each value is stored as a
                        // string.
                        dataColumn = new DataColumn(kvp.Key);
                        dataTable.Columns.Add(dataColumn);
                    }

                    row[kvp.Key] = kvp.Value;
                }

                dataTable.Rows.Add(row);
            }

            return dataTable;
        }

        /// <summary>
        /// Gets the authorization and accept headers.
        /// </summary>
        /// <param name="oAuthTokenProvider">The o auth token provider.</param>
        /// <param name="integrationConnection">The integration connection.</param>
        /// <param name="acceptHeaderValue">The accept header value.</param>
        /// <returns>Returns the request headers. Authorization and Accept.</returns>
        internal static IDictionary<string, string> GetAuthorizationAndAcceptHeaders(OAuthTokenProvider oAuthTokenProvider, IntegrationConnection integrationConnection, string acceptHeaderValue)
        {
            var answer = new Dictionary<string, string>();
            var accessToken = oAuthTokenProvider.GetAccessToken(integrationConnection);
            answer.Add("Authorization", $"Bearer {accessToken}");
            answer.Add("Accept", acceptHeaderValue);
            return answer;
        }

        /// <summary>
        /// Builds the request for the given page and decides whether to make it. Returning
        /// ShouldRequestNextPage as false is the only way Execute's loop ends.
        /// </summary>
        protected abstract GetRequestComponentsResult GetRequestComponents(GetRequestComponentsParameter parameter);
    }
}
