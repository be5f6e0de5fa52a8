/*
 * Imitates the AvaTax client for ping and transaction creation, posting JSON with Basic
 * credentials and raising AvaTaxError on a failed status.
 */
namespace Avalara.AvaTax.RestClient
{
    using System;
    using System.Collections.Generic;
    using System.Configuration;
    using System.Net.Http;
    using System.Net.Http.Headers;
    using System.Text;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;

    /// <summary>
    /// A small replacement of the AvaTax REST client (its package is not served), with the members the
    /// tax calculator (062) uses: it sends the transaction to the service at app setting "AvaTax.Url"
    /// (both environments) and reads back its tax or its error.
    /// </summary>
    public class AvaTaxClient
    {
        private static readonly HttpClient Client = new HttpClient();

        // Read once, at first use, as the host's other app settings are.
        private static readonly string ServiceUrl = ConfigurationManager.AppSettings["AvaTax.Url"];

        private string credentials;

        /// <summary>
        /// The real client uses appName, appVersion and machineName to identify the caller on each
        /// request; this stub ignores them and customEnvironment.
        /// </summary>
        public AvaTaxClient(string appName, string appVersion, string machineName, AvaTaxEnvironment environment, Uri customEnvironment = null)
        {
            this.Environment = environment;
        }

        public AvaTaxEnvironment Environment { get; }

        public AvaTaxClient WithSecurity(string accountId, string licenseKey)
        {
            this.credentials = Convert.ToBase64String(Encoding.UTF8.GetBytes(accountId + ":" + licenseKey));
            return this;
        }

        public PingResultModel Ping() => this.Send<PingResultModel>(HttpMethod.Get, "api/v2/utilities/ping", null);

        public TransactionModel CreateTransaction(CreateTransactionModel model) => this.Send<TransactionModel>(HttpMethod.Post, "api/v2/transactions/create", model);

        private T Send<T>(HttpMethod method, string path, object body)
        {
            if (string.IsNullOrEmpty(ServiceUrl))
            {
                throw new InvalidOperationException("App setting AvaTax.Url is not set.");
            }

            var request = new HttpRequestMessage(method, ServiceUrl.TrimEnd('/') + "/" + path);
            request.Headers.Authorization = new AuthenticationHeaderValue("Basic", this.credentials);
            if (body != null)
            {
                request.Content = new StringContent(JsonConvert.SerializeObject(body, Settings), Encoding.UTF8, "application/json");
            }

            var response = Client.SendAsync(request).Result;
            var text = response.Content.ReadAsStringAsync().Result;
            if (!response.IsSuccessStatusCode)
            {
                throw new AvaTaxError(JsonConvert.DeserializeObject<ErrorResult>(text, Settings));
            }

            return JsonConvert.DeserializeObject<T>(text, Settings);
        }

        internal static readonly JsonSerializerSettings Settings = new JsonSerializerSettings
        {
            NullValueHandling = NullValueHandling.Ignore,
            Converters = new List<JsonConverter> { new StringEnumConverter() }
        };
    }

    public enum AvaTaxEnvironment
    {
        Sandbox,
        Production
    }

    public class PingResultModel
    {
        public bool? authenticated { get; set; }
    }
}
