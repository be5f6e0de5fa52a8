/*
 * Sends JSON POSTs to the Paystand REST API and parses the replies synchronously. Each payment or
 * refund call first fetches an OAuth token with client credentials, then posts the request with
 * that token and the configured customer id as headers. Request bodies are camel-cased with nulls
 * dropped. The base URL comes from an app setting when present, otherwise from the Live flag, and
 * is rebuilt when the website is overridden.
 */
using System;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using System.Xml.Serialization;
using AutoMapper;
using Jalnotec.Common.HttpUtilities;
using Jalnotec.Common.Providers;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities;
using Jalnotec.PaymentGateway.Paystand.Dto;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;

namespace Jalnotec.PaymentGateway.Paystand
{
    /// <summary>
    /// Simple client for Paystand REST API v3
    /// </summary>
    public class PaystandClient : IPaystandClient, IDependency
    {
        private readonly HttpClientProvider httpClientProvider;
        private const string BaseSandboxUrl = "https://api.paystand.co/v3";
        private const string BaseProductionUrl = "https://api.paystand.com/v3";

        /// <summary>
        /// Not readonly, because OverrideSettingsWebsiteId recomputes it after switching websites.
        /// </summary>
        private string apiUrl;

        private readonly PaystandSettings paystandSettings;



        public PaystandClient(PaystandSettings paystandSettings, HttpClientProvider httpClientProvider)
        {
            this.httpClientProvider = httpClientProvider;
            // App setting PaymentGateway.Paystand.Url points both elsewhere (e.g. a local stand-in).
            this.apiUrl = AppSettingProvider.Current["PaymentGateway.Paystand.Url"] ?? (paystandSettings.Live ? BaseProductionUrl : BaseSandboxUrl);
            this.paystandSettings = paystandSettings;
        }

        /// <summary>
        /// Create a transaction/payment.
        /// </summary>
        /// <param name="createPaymentRequest"></param>
        /// <returns>The created payment.</returns>
        public Payment CreatePayment(Payment createPaymentRequest)
        {
            string apiRequest = SerializeRequest(createPaymentRequest);
            // The reply is deserialized as a Payment whether it holds the payment or an error,
            // since error fields live in BaseModel.
            string url = apiUrl + "/payments/secure";

            return Deserialize<Payment>(SendMessageAsync(apiRequest, url, true));
        }

        /// <summary>
        /// For issuing refunds.
        /// </summary>
        /// <param name="refund"></param>
        /// <param name="paymentId"></param>
        /// <returns>The created refund.</returns>
        public Refund CreateRefund(Refund refund, string paymentId)
        {
            string apiRequest = SerializeRequest(refund);

            // paymentId goes into the path as given, so id abc gives apiUrl/payments/abc/refunds.
            string url = apiUrl + $"/payments/{paymentId}/refunds";

            return Deserialize<Refund>(SendMessageAsync(apiRequest, url, true));
        }


        protected async Task<string> SendMessageAsync(string apiRequest, string url, bool requireToken)
        {
            // A token is fetched for every call that needs one, and none is kept between calls.
            TokenResponse tokenResponse = requireToken ? GetToken() : null;


            // The provider is keyed on the base URI, while the request below uses the full url.
            HttpClient httpClient = httpClientProvider.GetHttpClient(new Uri(apiUrl));

            // Adds the JSON Accept header only when it is missing, so a client handed out again
            // does not collect duplicate entries.
            if (httpClient.DefaultRequestHeaders.Accept.All(o=>o.MediaType != "application/json"))
            {
                httpClient.DefaultRequestHeaders.Accept.Add(
                    new MediaTypeWithQualityHeaderValue("application/json"));
            }

            HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Post, url);
            request.Content = new StringContent(apiRequest, Encoding.UTF8, "application/json");


            // Only the token request goes out without these headers.
            if (tokenResponse != null)
            {
                request.Headers.Add("X-CUSTOMER-ID", paystandSettings.CustomerId);
                request.Headers.Add("Authorization", $"{tokenResponse.TokenType} {tokenResponse.AccessToken}");

            }
            // Returns the body text whatever the HTTP status, so failures surface only through the
            // fields of the parsed reply.
            return await (await httpClient.SendAsync(request).ConfigureAwait(false)).Content.ReadAsStringAsync().ConfigureAwait(false);
        }

        protected  TokenResponse GetToken()
        {

            // Client-credentials grant with scope auth. It is sent with requireToken false, so
            // fetching a token does not recurse into GetToken.
            string apiRequest = SerializeRequest(new TokenRequest()
            {
                ClientId = paystandSettings.ClientId,
                ClientSecret = paystandSettings.ClientSecret,
                GrantType = "client_credentials",
                Scope = "auth"
            });

            string url = apiUrl + "/oauth/token";

            return Deserialize<TokenResponse>(SendMessageAsync(apiRequest, url, false));
        }


        public static T Deserialize<T>(Task<string> responseTask)
        {
            // Blocks the caller until the response text arrives, then parses it with default
            // Newtonsoft settings, which match reply names to properties case-insensitively.
            var response = responseTask.GetAwaiter().GetResult();
            return JsonConvert.DeserializeObject<T>(response);
        }

        public static string SerializeRequest(object request)
        {
            var jsonSerializerSettings = new JsonSerializerSettings()
            {
                NullValueHandling = NullValueHandling.Ignore,
                DefaultValueHandling = DefaultValueHandling.Include,
                ContractResolver = new CamelCasePropertyNamesContractResolver(),
            };
            return JsonConvert.SerializeObject(request, Formatting.None, jsonSerializerSettings);
        }

        public void OverrideSettingsWebsiteId(Guid websiteId)
        {
            // Switches the settings to the given site, then recomputes the base URL so that site's
            // Live flag takes effect.
            paystandSettings.OverrideCurrentWebsite(websiteId);
            this.apiUrl = AppSettingProvider.Current["PaymentGateway.Paystand.Url"] ?? (paystandSettings.Live ? BaseProductionUrl : BaseSandboxUrl);
        }
    }
}
