/*
 * Runs after an integration job to pull products from the JalteNo OData API page by page and pass
 * each page as a DataSet to the refresh service. When the requested status is APPROVED, it also
 * posts the page's product numbers back to be published. Execute drives the loop, after resolving
 * the page size, status, lookback date and environment once up front from the job definition, job
 * parameters, general settings and app settings. Every API call takes a bearer token from the base
 * class's cached GetToken. The loop stops at the first page shorter than the page size.
 */
namespace Jalnotec.Integration.WebService.PlugIns.Postprocessor.JalteNo
{
    using System;
    using System.Data;
    using System.Dynamic;
    using System.Linq;
    using System.Net.Http;
    using System.Net.Http.Headers;
    using System.Text;
    using System.Threading;
    using Jalnotec.Common.Providers;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.Plugins.Caching;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.SystemSetting.Groups.Integration;
    using Jalnotec.Data.Entities;
    using Jalnotec.Integration.Attributes;
    using Jalnotec.Integration.Enums;
    using Jalnotec.Integration.WebService.Interfaces;
    using Jalnotec.Integration.WebService.PlugIns.Postprocessor.JalteNo.Interfaces;
    using Jalnotec.Integration.WebService.SystemSettings;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Serialization;

    /// <summary>
    /// Registered as "JalteNoRefresh" for the product information service connector type.
    /// </summary>
    [DependencyName("JalteNoRefresh")]
    [IntegrationConnector(IntegrationConnectorType = IntegrationConnectorType.JalteNo)]
    public class JobPostprocessorJalteNoRefresh : JobPostprocessorJalteNoBase, IJobPostprocessor
    {
        /// <summary>
        /// This is the default status and the only one that triggers publishing; it is compared
        /// case-insensitively.
        /// </summary>
        private const string ApprovedStatus = "APPROVED";

        public IJobLogger JobLogger { get; set; }

        public IntegrationJob IntegrationJob { get; set; }

        private readonly IntegrationGeneralSettings integrationGeneralSettings;
        private readonly IJalteNoRefreshService jalteNoRefreshService;

        public JobPostprocessorJalteNoRefresh(
            IUnitOfWorkFactory unitOfWorkFactory,
            IntegrationConnectorSettings integrationConnectorSettings,
            ICacheManager cacheManager,
            IntegrationGeneralSettings integrationGeneralSettings,
            IJalteNoRefreshService jalteNoRefreshService)
            : base(unitOfWorkFactory, integrationConnectorSettings, cacheManager)
        {
            this.integrationGeneralSettings = integrationGeneralSettings;
            this.jalteNoRefreshService = jalteNoRefreshService;
        }

        public void Execute(DataSet dataSet, CancellationToken cancellationToken)
        {
            // Counts pages fetched, not rows; it is multiplied by top to form the offset.
            var skip = 0;
            // Products reported published drop out of the APPROVED results, so the offset leaves them out.
            var published = 0;

            var top = this.GetPageSize();
            var status = this.GetStatus();
            var earliestPublishedDate = this.GetEarliestPublishedDate();
            var environment = this.GetEnvironment();

            int resultCount;
            do
            {
                // The offset subtracts rows already published. With top 50, if page 0 returns 50
                // rows that all publish, page 1 asks for skip 50*1 - 50 = 0. If a publish call
                // fails, published stays unchanged and the offset moves forward normally.
                var response = this.CallJalteNoGetProductsForPublishing(
                    environment,
                    status,
                    earliestPublishedDate,
                    top,
                    (top * skip) - published);

                var responseDataSet = this.GetDataSetFromJsonResult(response);
                resultCount = responseDataSet.Tables["Product"].Rows.Count;
                if (resultCount > 0)
                {
                    // The logged row numbers come from the page index alone, so they count rows
                    // processed, not the offset actually sent.
                    this.JobLogger.Info($"Processing products {(top * skip) + 1} to {(top * skip) + resultCount}");
                    this.jalteNoRefreshService.ProcessJalteNoDataSet(responseDataSet);

                    if (status.Equals(ApprovedStatus, StringComparison.OrdinalIgnoreCase))
                    {
                        this.JobLogger.Info($"Publishing products {(top * skip) + 1} to {(top * skip) + resultCount}");
                        var productNumbers = GetProductNumbers(responseDataSet);
                        // Only a successful publish call adds to published; a failed one leaves
                        // those rows in the result set, and the next offset steps past them.
                        if (this.CallJalteNoPublishProducts(productNumbers))
                        {
                            published += resultCount;
                        }
                    }
                }

                // Looping continues only while a page comes back full. A short or empty page ends
                // it, so a total that is an exact multiple of top costs one extra empty request.
                skip++;
            }
            while (resultCount == top);
        }

        public void Cancel()
        {
        }

        private int GetPageSize()
        {
            // A positive job-level RefreshBatchSize wins, then a positive general
            // ProcessingBatchSize, then 50. For example, values of 0 and 200 give 200.
            return this.IntegrationJob.JobDefinition.RefreshBatchSize <= 0
                ? this.integrationGeneralSettings.ProcessingBatchSize <= 0 ? 50 : this.integrationGeneralSettings.ProcessingBatchSize
                : this.IntegrationJob.JobDefinition.RefreshBatchSize;
        }

        private string GetStatus()
        {
            var statusParameter = this.IntegrationJob.IntegrationJobParameters.FirstOrDefault(
                o => o.JobDefinitionParameter.Name.Equals("Status", StringComparison.OrdinalIgnoreCase));
            // A missing parameter and an empty value both fall back to APPROVED.
            if (statusParameter == null)
            {
                return ApprovedStatus;
            }

            var value = statusParameter.Value;
            if (string.IsNullOrEmpty(value))
            {
                value = ApprovedStatus;
            }

            return value;
        }

        private string GetEarliestPublishedDate()
        {
            var statusParameter = this.IntegrationJob.IntegrationJobParameters.FirstOrDefault(
                o => o.JobDefinitionParameter.Name.Equals("LookbackDays", StringComparison.OrdinalIgnoreCase));
            if (statusParameter == null)
            {
                // The literal text null is placed unquoted into the OData function call in place
                // of a date.
                return "null";
            }

            // A value that fails to parse leaves lookbackDays at 0, which gives today's date. A
            // value of 7 gives the date seven days before now, formatted yyyy-MM-dd.
            int.TryParse(statusParameter.Value, out var lookbackDays);
            var earliestPublishedDate = DateTimeProvider.Current.Now;
            earliestPublishedDate = earliestPublishedDate.AddDays(-lookbackDays);
            return earliestPublishedDate.ToString("yyyy-MM-dd");
        }

        private string GetEnvironment()
        {
            // A blank setting becomes Other.
            var environment = AppSettingProvider.Current["Environment"];
            if (environment.IsBlank())
            {
                environment = "Other";
            }

            return environment;
        }

        private DataSet GetDataSetFromJsonResult(string jsonApiResult)
        {
            try
            {
                // The response holds the rows in a value property containing a JSON string, which
                // is deserialized again; it needs a Product table, or Execute fails on the Rows
                // lookup.
                string jsonValue = JsonConvert.DeserializeObject<dynamic>(jsonApiResult).value;
                return JsonConvert.DeserializeObject<DataSet>(jsonValue);
            }
            catch
            {
                // Any parse failure, including a missing value property, is rethrown with the raw
                // response text included in the message.
                throw new Exception("Error deserializing json result value to dataset. Result: " + jsonApiResult);
            }
        }

        private string CallJalteNoGetProductsForPublishing(
            string environment,
            string status,
            string earliestPublishedDate,
            int top,
            int skip)
        {
            using (var client = new HttpClient())
            {
                // Product calls use the connection's Url, while the base class sends the token
                // request to DataSource.
                client.BaseAddress = new Uri(this.JalteNoIntegrationConnection.Url);
                client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", this.GetToken());

                // Parameter values are interpolated as they are, with environment and status
                // quoted and the date left unquoted; nothing is URL-encoded here.
                var apiUrl = $"/odata/products/getproductsforpublishing(environment='{environment}',status='{status}',earliestpublisheddate={earliestPublishedDate})?$top={top}&$skip={skip}";
                var response = client.GetAsync(apiUrl).Result;

                if (response == null)
                {
                    throw new DataException("Error calling API. Response is null.");
                }

                if (!response.IsSuccessStatusCode)
                {
                    throw new DataException(
                        $"Error calling API. Status Code: {response.StatusCode}. Reason Phrase: {response.ReasonPhrase}.");
                }
                
                return response.Content.ReadAsStringAsync().Result;
            }
        }
        

        private object GetProductNumbers(DataSet dataSet)
        {
            // Expects every row to have a string ProductNumber column.
            var productNumbers = dataSet.Tables["Product"].AsEnumerable().Select(o => o.Field<string>("ProductNumber")).ToList();
            dynamic result = new ExpandoObject();
            // Serialized below with camel-case names, the body becomes {"productNumbers": [...]}.
            result.ProductNumbers = productNumbers;
            return result;
        }
        
        private bool CallJalteNoPublishProducts(object contentValue)
        {
            using (var client = new HttpClient())
            {
                client.BaseAddress = new Uri(this.JalteNoIntegrationConnection.Url);
                client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", this.GetToken());
                var content = JsonConvert.SerializeObject(contentValue, new JsonSerializerSettings() { ContractResolver = new CamelCasePropertyNamesContractResolver() });
                
                this.JobLogger.Debug($"Request content: {content}");

                var httpContent = new StringContent(content, Encoding.UTF8, "application/json");

                // With no leading slash, this path resolves relative to the directory of Url,
                // whereas the query path starting with a slash replaces Url's path.
                var response = client.PostAsync("odata/products/publishproducts/", httpContent).Result;

                if (response == null)
                {
                    this.JobLogger.Error("Error calling API. Response is null.");
                    return false;
                }

                // A failed status is logged but not thrown, so one bad page does not stop the job;
                // the return value tells Execute whether to count the page as published.
                if (!response.IsSuccessStatusCode)
                {
                    this.JobLogger.Error($"Error calling API. Status Code: {response.StatusCode}. Reason Phrase: {response.ReasonPhrase}.");
                }

                return response.IsSuccessStatusCode;
            }
        }
    }
}
