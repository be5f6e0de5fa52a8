/*
 * Sends PayTrace requests over HTTP and obtains the OAuth bearer token they need. Gateway code
 * first calls GetOAuthToken, then passes a request model to Send. Send posts the model's JSON to
 * its Endpoint, resolved against a shared base address, after the token utility has had a chance
 * to adjust the message and the target URL. The token is cached per instance in authToken and
 * reused until a caller asks for a fresh one. Send turns HTTP failures other than 400 into a
 * failed PayTraceResponse and deserializes every other body.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Security.Authentication;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Jalnotec.Common.HttpUtilities;
using Jalnotec.Common.Providers;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.PaymentGateway;
using Jalnotec.PaymentGateway.PayTrace.Models;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Jalnotec.PaymentGateway.PayTrace
{
    public class PayTraceApiClient : IPayTraceApiClient, IDependency
    {
        public PayTraceApiClient(
            HttpClientProvider httpClientProvider,
            ITokenExUtilities tokenExUtilities,
            PayTraceSettings payTraceSettings)
        {
            this.httpClientProvider = httpClientProvider;
            this.payTraceSettings = payTraceSettings;
            this.tokenExUtilities = tokenExUtilities;
        }

        /// <summary>
        /// Read once, when the type is first used, from app settings, with a built-in fallback when
        /// the setting is absent. The endpoint paths below begin with a slash, so resolving them
        /// against this address replaces any path it has.
        /// </summary>
        private static readonly Uri BaseAddress = new Uri(AppSettingProvider.Current["PaymentGateway.PayTrace.Url"] ?? "https://api.paytrace.com");
        private static readonly MediaTypeWithQualityHeaderValue JsonAccepts = new MediaTypeWithQualityHeaderValue("application/json");
        private static readonly CacheControlHeaderValue NoCacheHeader = new CacheControlHeaderValue { NoCache = true };

        internal const string UrlCapture = "/v1/transactions/authorization/capture";
        internal const string UrlCustomerProfileCreate = "/v1/customer/create";
        internal const string UrlCustomerProfileDelete = "/v1/customer/delete";
        internal const string UrlCustomerProfileGetOrExport = "/v1/customer/export";
        internal const string UrlKeyedAuthorization = "/v1/transactions/authorization/keyed";
        internal const string UrlKeyedRefund = "/v1/transactions/refund/keyed";
        internal const string UrlKeyedSale = "/v1/transactions/sale/keyed";
        internal const string UrlVaultSaleByCustomerId = "/v1/transactions/sale/by_customer";
        internal const string UrlVoidTransaction = "/v1/transactions/void";

        private const string ApiV1 = "/v1";
        private const string UrlOAuth = "/oauth/token";

        private readonly HttpClientProvider httpClientProvider;
        private readonly PayTraceSettings payTraceSettings;
        /// <summary>
        /// Bearer token shared by all calls on this instance; it is replaced only when no token is
        /// cached yet or a call passes reuse as false.
        /// </summary>
        private string authToken;
        private readonly ITokenExUtilities tokenExUtilities;

        /// <summary>
        /// Blocks on the async version, so a synchronous caller waits for the whole network round
        /// trip.
        /// </summary>
        public string GetOAuthToken(bool reuse = true)
        {
            return GetOAuthTokenAsync(CancellationToken.None, reuse).GetAwaiter().GetResult();
        }

        public async Task<string> GetOAuthTokenAsync(CancellationToken cancellationToken, bool reuse = true)
        {
            // Any non-blank cached token short-circuits the request unless reuse is false.
            if (!string.IsNullOrWhiteSpace(authToken) && reuse) return authToken;

            // Password grant built from the account credentials in settings and sent as a
            // URL-encoded form.
            var form = new Dictionary<string, string>
            {
                { "grant_type", "password" },
                { "username", payTraceSettings.Username },
                { "password", payTraceSettings.Password }
            };

            var httpClient = httpClientProvider.GetHttpClient(BaseAddress);
            using (var postMsg = new HttpRequestMessage(HttpMethod.Post, UrlOAuth))
            {
                postMsg.Content = new FormUrlEncodedContent(form);

                var response = await httpClient.SendAsync(postMsg, cancellationToken).ConfigureAwait(false);
                var content = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                if (response.IsSuccessStatusCode)
                {
                    var jObject = JObject.Parse(content);
                    // A successful reply without access_token stores null; that null is returned,
                    // and the next call requests a token again.
                    authToken = jObject["access_token"]?.ToString();
                }
                else
                {
                    // The status code and response body go into the inner exception, so the outer
                    // message stays generic.
                    throw new AuthenticationException($"Failed to get an access token!", new Exception($"{response.StatusCode}: {content}"));
                }
            }

            return authToken;
        }

        public PayTraceResponse Send(IApiRequest apiRequest, TransactionType transactionType)
        {
            return SendAsync(apiRequest, transactionType, CancellationToken.None).GetAwaiter().GetResult();
        }

        public async Task<PayTraceResponse> SendAsync(IApiRequest apiRequest, TransactionType transactionType, CancellationToken cancellationToken)
        {
            var httpResponseMessage = await DoRequestAsync(apiRequest, transactionType, cancellationToken).ConfigureAwait(false);
            var content = await httpResponseMessage.Content.ReadAsStringAsync().ConfigureAwait(false);
            // A 400 response is parsed as JSON like a success, so PayTrace's own code and message
            // reach the caller. Any other failure, for example a 500, becomes Success false with
            // ResponseCode 500 and the raw body as StatusMessage.
            if (!httpResponseMessage.IsSuccessStatusCode && httpResponseMessage.StatusCode != HttpStatusCode.BadRequest)
            {
                return new PayTraceResponse
                {
                    Success = false,
                    ErrorMessage = content,
                    ErrorStatusCode = (int)httpResponseMessage.StatusCode
                };

            }

            return JsonConvert.DeserializeObject<PayTraceResponse>(content);
        }

        protected virtual async Task<HttpResponseMessage> DoRequestAsync(IApiRequest apiRequest, TransactionType transactionType, CancellationToken cancellationToken)
        {
            var httpClient = httpClientProvider.GetHttpClient(BaseAddress);

            var uri = new Uri(BaseAddress, apiRequest.Endpoint);
            using (var jsonHttpRequestMessage = new HttpRequestMessage())
            {
                // Assigned on the caller's request object before serialization, so integrator_id
                // becomes part of the body.
                apiRequest.IntegratorId = payTraceSettings.IntegratorId;
                
                // The token utility receives the message and the resolved URL and returns the URL
                // actually used, which must be absolute for the RequestUri line below.
                var finalEndPoint = tokenExUtilities.SetUpTokenExIfNecessary(jsonHttpRequestMessage, uri.ToString(), transactionType);
               
                jsonHttpRequestMessage.Method = HttpMethod.Post;
                jsonHttpRequestMessage.RequestUri = new Uri(finalEndPoint, UriKind.Absolute);
                jsonHttpRequestMessage.Version = HttpVersion.Version11;
                // A token already set on the request wins; otherwise the cached or newly fetched
                // token is used.
                jsonHttpRequestMessage.Headers.Authorization = new AuthenticationHeaderValue("Bearer", apiRequest.AuthToken ?? await GetOAuthTokenAsync(cancellationToken).ConfigureAwait(false));
                jsonHttpRequestMessage.Headers.Accept.Clear();
                jsonHttpRequestMessage.Headers.Accept.Add(JsonAccepts);
                jsonHttpRequestMessage.Headers.CacheControl = NoCacheHeader;
               
                // Serialized after IntegratorId is set; AuthToken and Endpoint are excluded by
                // their JsonIgnore attributes.
                jsonHttpRequestMessage.Content = new StringContent(JsonConvert.SerializeObject(apiRequest), Encoding.UTF8, JsonAccepts.MediaType);
               
                // The HttpClient comes from the provider and is not disposed here; only the
                // request message is disposed, after the response has been received.
                var response = await httpClient.SendAsync(jsonHttpRequestMessage, cancellationToken).ConfigureAwait(false);
                return response;
            }
        }
    }
}
