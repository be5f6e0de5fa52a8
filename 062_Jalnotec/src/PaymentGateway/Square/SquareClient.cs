/*
 * Wraps Square's v2 REST endpoints for payments, refunds, customers and cards. Each public
 * operation serializes its request to camel-cased JSON and builds the URL from the base address
 * chosen in the constructor. It then hands the body to SendMessageAsync and passes the unawaited
 * task to Deserialize, which waits for it and maps the JSON reply to the typed response.
 * SendMessageAsync adds the bearer access token from SquareSettings and sends a POST, or a GET for
 * card retrieval. Beyond the settings, the HTTP provider and the base URL, all fixed at
 * construction, calls share no state.
 */
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using Jalnotec.Common.HttpUtilities;
using Jalnotec.Common.Providers;
using Jalnotec.PaymentGateway.Square.Models;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace Jalnotec.PaymentGateway.Square
{
    using Jalnotec.Core.Interfaces.Dependency;

    public class SquareClient : ISquareClient, IDependency
    {
        private readonly SquareSettings squareSettings;
        private readonly HttpClientProvider httpClientProvider;
        private readonly string apiUrl;

        #region URLs
        private const string ProductionUrl = "https://connect.squareup.com";
        private const string SandboxUrl = "https://connect.squareupsandbox.com";
        /// <summary>
        /// These constants are used for collection endpoints only; paths that carry an id are
        /// written inline in each method.
        /// </summary>
        private const string PaymentUrl = "/v2/payments";
        private const string RefundUrl = "/v2/refunds";
        private const string CustomerUrl = "/v2/customers";
        private const string CardUrl = "/v2/cards";
        #endregion

        public SquareClient(SquareSettings squareSettings, HttpClientProvider httpClientProvider)
        {
            this.squareSettings = squareSettings;
            this.httpClientProvider = httpClientProvider;
            // The endpoint is fixed when the client is built; a later change to Live only takes
            // effect for clients created afterwards.
            // App setting PaymentGateway.Square.Url points both elsewhere (e.g. a local stand-in).
            apiUrl = AppSettingProvider.Current["PaymentGateway.Square.Url"] ?? (squareSettings.Live ? ProductionUrl : SandboxUrl);
        }

        public CreatePaymentResponse CreatePayment(CreatePaymentRequest createPaymentRequest)
        {
            var serializedRequest = SerializeRequest(createPaymentRequest);
            var url = $"{apiUrl}{PaymentUrl}";
            // The task is not awaited here; Deserialize waits on it synchronously, so the caller
            // receives a finished response object.
            var response = SendMessageAsync(serializedRequest, url);
            return Deserialize<CreatePaymentResponse>(response);
        }

        public CompletePaymentResponse CompletePayment(string paymentId, CompletePaymentRequest completePaymentRequest)
        {
            var serializedRequest = SerializeRequest(completePaymentRequest);
            // The id is inserted into the path unchanged, so a payment id of "abc" yields
            // ".../v2/payments/abc/complete".
            var url = $"{apiUrl}/v2/payments/{paymentId}/complete";
            var response = SendMessageAsync(serializedRequest, url);
            return Deserialize<CompletePaymentResponse>(response);
        }

        public CancelPaymentResponse CancelPayment(string paymentId)
        {
            var url = $"{apiUrl}/v2/payments/{paymentId}/cancel";
            // Cancel takes no request model, so an empty string goes out as the JSON body of the
            // POST.
            var response = SendMessageAsync(string.Empty, url);
            return Deserialize<CancelPaymentResponse>(response);
        }

        public RefundPaymentResponse RefundPayment(RefundPaymentRequest refundPaymentRequest)
        {
            var serializedRequest = SerializeRequest(refundPaymentRequest);
            var url = $"{apiUrl}{RefundUrl}";
            var response = SendMessageAsync(serializedRequest, url);
            return Deserialize<RefundPaymentResponse>(response);
        }

        public CreateCustomerResponse CreateCustomer(CreateCustomerRequest createCustomerRequest)
        {
            var serializedRequest = SerializeRequest(createCustomerRequest);
            var url = $"{apiUrl}{CustomerUrl}";
            var response = SendMessageAsync(serializedRequest, url);
            return Deserialize<CreateCustomerResponse>(response);
        }

        public CreateCardResponse CreateCard(CreateCardRequest createCardRequest)
        {
            var serializedRequest = SerializeRequest(createCardRequest);
            var url = $"{apiUrl}{CardUrl}";
            var response = SendMessageAsync(serializedRequest, url);
            return Deserialize<CreateCardResponse>(response);
        }

        public RetrieveCardResponse RetrieveCard(string cardId)
        {
            var url = $"{apiUrl}/v2/cards/{cardId}";
            // Only the exact string "Get" selects GET; any other value, including "get", falls
            // through to POST.
            var response = SendMessageAsync(string.Empty, url, "Get");
            return Deserialize<RetrieveCardResponse>(response);
        }

        public DisableCardResponse DisableCard(string cardId)
        {
            var url = $"{apiUrl}/v2/cards/{cardId}/disable";
            var response = SendMessageAsync(string.Empty, url);
            return Deserialize<DisableCardResponse>(response);
        }

        private async Task<string> SendMessageAsync(
            string apiRequest,
            string url,
            string httpMethod = "Post")
        {
            var client = httpClientProvider.GetHttpClient(new Uri(url), null);
            client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
            var request = new HttpRequestMessage { Content = new StringContent(apiRequest, Encoding.UTF8, "application/json") };
            if (httpMethod == "Get")
                request.Method = HttpMethod.Get;
            else
                request.Method = HttpMethod.Post;
            // The AccessToken getter runs on every request, unlike the endpoint, which is read
            // only once in the constructor.
            request.Headers.Add("authorization", "Bearer " + squareSettings.AccessToken);
            // The status code is not checked; whatever body comes back, success or error, is
            // returned for Deserialize to map.
            var httpResponse = (await client.SendAsync(request).ConfigureAwait(false))
                .Content.ReadAsStringAsync().ConfigureAwait(false);
            return await httpResponse;
        }

        public static T Deserialize<T>(Task<string> responseTask)
        {
            // GetResult rethrows the task's own exception rather than wrapping it in an
            // AggregateException.
            return JsonConvert.DeserializeObject<T>(responseTask.GetAwaiter().GetResult());
        }

        public static string SerializeRequest(object request)
        {
            // Null properties are omitted so that optional fields left unset are not sent, while
            // zero and false values are still written; property names become camel case, e.g.
            // IdempotencyKey becomes "idempotencyKey".
            JsonSerializerSettings settings = new JsonSerializerSettings
            {
                NullValueHandling = NullValueHandling.Ignore,
                DefaultValueHandling = DefaultValueHandling.Include,
                ContractResolver = new CamelCasePropertyNamesContractResolver()
            };

            return JsonConvert.SerializeObject(request, Formatting.None, settings);
        }
    }
}
