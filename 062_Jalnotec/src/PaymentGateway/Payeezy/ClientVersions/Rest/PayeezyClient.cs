/*
 * Sends one Payeezy REST transaction and returns the parsed reply. DoRequest asks the request
 * factory for a PayeezyRequest and serializes it to UTF-8 JSON. It then signs the request with an
 * HMAC built from the body, the base API URL, the merchant credentials, a millisecond timestamp
 * and a random nonce, and puts those values in headers. SendRequest lets the TokenEx utilities
 * rewrite the message and target URL, then posts it and blocks for the body, which is deserialized
 * as the response. The base URL is chosen once in the constructor from TestMode and shared by URL
 * building and signing.
 */
using System;
using System.Globalization;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Security.Cryptography;
using System.Text;
using Jalnotec.Common.Dependencies;
using Jalnotec.Common.HttpUtilities;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.PaymentGateway;
using Jalnotec.Core.Plugins.PaymentGateway.Parameters;
using Jalnotec.PaymentGateway.Payeezy.ClientVersions.Rest.Dto;
using Jalnotec.PaymentGateway.Payeezy.ClientVersions.Rest.Factories;
using Newtonsoft.Json;

namespace Jalnotec.PaymentGateway.Payeezy.ClientVersions.Rest
{
    using Jalnotec.Core.Interfaces.Data;

    [DependencyName("Rest")]
    public sealed class PayeezyClient : IPayeezyClient
    {
        private readonly HttpClientProvider httpClientProvider;

        private const string ProductionUrl = "https://api.payeezy.com/v1/transactions";

        private const string SandboxUrl = "https://api-cert.payeezy.com/v1/transactions";

        private readonly string apiUrl;

        private readonly PayeezySettings payeezySettings;

        private readonly ITokenExUtilities tokenExUtilities;

        private readonly IPayeezyRequestFactory payeezyRequestFactory;

        private readonly IHmacService hmacService;

        public PayeezyClient(
            PayeezySettings payeezySettings,
            ITokenExUtilities tokenExUtilities,
            IPayeezyRequestFactory payeezyRequestFactory,
            IHmacService hmacService,
            HttpClientProvider httpClientProvider)
        {
            this.httpClientProvider = httpClientProvider;
            // TestMode selects the sandbox host, otherwise production. The choice is fixed for the
            // client's lifetime and is the URL given to the HMAC service, even when a transaction
            // id is appended for the actual target.
            this.apiUrl = payeezySettings.TestMode ? SandboxUrl : ProductionUrl;
            this.payeezySettings = payeezySettings;
            this.tokenExUtilities = tokenExUtilities;
            this.payeezyRequestFactory = payeezyRequestFactory;
            this.hmacService = hmacService;
        }

        /// <summary>
        /// Used when no HttpClientProvider is supplied; it resolves one from the global
        /// DependencyLocator and delegates to the full constructor.
        /// </summary>
        public PayeezyClient(
            PayeezySettings payeezySettings,
            ITokenExUtilities tokenExUtilities,
            IPayeezyRequestFactory payeezyRequestFactory,
            IHmacService hmacService)
            : this(
                payeezySettings,
                tokenExUtilities,
                payeezyRequestFactory,
                hmacService,
                DependencyLocator.Current.GetInstance<HttpClientProvider>())
        {
        }

        /// <summary>
        /// The order matters: the body is serialized first, the signing headers are attached to
        /// that content, and then the content is placed on the message that SendRequest posts.
        /// </summary>
        public IPayeezyResponse DoRequest(SubmitTransactionParameter parameter)
        {
            var request = this.payeezyRequestFactory.GetRequestFromTransaction(parameter, this.tokenExUtilities.UseTokenExGateway);

            string clientUrl = this.GetClientUrl(request);

            ByteArrayContent requestContent = GetRequestContent(request);
            // The message itself names no address; the only URL handed on is the one passed to
            // GetHttpClient in SendRequest.
            var requestMessage = new HttpRequestMessage(HttpMethod.Post, string.Empty);
            this.AddRequestHeaders(request, requestContent, requestMessage);
            requestMessage.Content = requestContent;
            var apiResponse = this.SendRequest(parameter.TransactionType, requestMessage, clientUrl);

            return JsonConvert.DeserializeObject<PayeezyResponse>(apiResponse);
        }

        private string SendRequest(TransactionType transactionType, HttpRequestMessage requestMessage, string clientUrl)
        {
            // The TokenEx utilities may change the target URL and the message for this transaction
            // type; whatever URL they return is the one actually used.
            var tokenExClientUrl = this.tokenExUtilities.SetUpTokenExIfNecessary(requestMessage, clientUrl, transactionType);

            var httpClient = this.httpClientProvider.GetHttpClient(new Uri(tokenExClientUrl));
            // Blocks synchronously on both the send and the body read. The HTTP status is not
            // checked here, so any body returned, including an error body, goes straight to the
            // JSON deserializer.
            return httpClient.SendAsync(requestMessage).Result.Content.ReadAsStringAsync().Result;
        }

        private void AddRequestHeaders(PayeezyRequest request, ByteArrayContent requestContent,
            HttpRequestMessage requestMessage)
        {
            // The timestamp and nonce are generated once and used both inside the HMAC and as
            // headers, so the signed values and the sent values are identical.
            var epochTimestampInMilliseconds = GetEpochTimestampInMilliseconds();
            var nonce = GetNonce();
            var hmacAuthorizationToken = this.hmacService.GetHmacForTransaction(
                request,
                this.apiUrl,
                this.payeezySettings.ApiKey,
                this.payeezySettings.ApiSecret,
                this.payeezySettings.MerchantToken,
                epochTimestampInMilliseconds,
                nonce);

            // Timestamp, nonce, token and API key go on the content headers, while Authorization
            // goes on the message headers.
            requestContent.Headers.Add("timestamp", epochTimestampInMilliseconds);
            requestContent.Headers.Add("nonce", nonce);
            requestContent.Headers.Add("token", this.payeezySettings.MerchantToken);
            requestContent.Headers.Add("apikey", this.payeezySettings.ApiKey);
            // TryAddWithoutValidation stores the HMAC string as-is, skipping the format checks
            // that Headers.Add would apply to Authorization.
            requestMessage.Headers.TryAddWithoutValidation("Authorization", hmacAuthorizationToken);
            requestContent.Headers.ContentType = new MediaTypeHeaderValue("application/json");
        }

        private static ByteArrayContent GetRequestContent(PayeezyRequest request)
        {
            var requestString = JsonConvert.SerializeObject(request);
            return new ByteArrayContent(Encoding.UTF8.GetBytes(requestString));
        }

        private string GetClientUrl(PayeezyRequest request)
        {
            var clientUrl = this.apiUrl;

            // A non-empty TransactionId becomes a path segment, e.g. id "ABC" gives
            // ".../v1/transactions/ABC"; a null or empty id keeps the bare transactions URL.
            if (!string.IsNullOrEmpty(request.TransactionId)) clientUrl = $"{this.apiUrl}/{request.TransactionId}";

            return clientUrl;
        }

        private static string GetEpochTimestampInMilliseconds()
        {
            // Whole milliseconds since 1970-01-01 of the current UTC time, with the fraction
            // truncated by the long cast and formatted with invariant culture so only digits
            // appear.
            return ((long)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalMilliseconds).ToString(
                            CultureInfo.InvariantCulture);
        }

        private static string GetNonce()
        {
            var bytes = new byte[8];
            using (var randomNumberGenerator = RandomNumberGenerator.Create())
            {
                randomNumberGenerator.GetBytes(bytes);
            }

            // Eight random bytes form a UInt64, which can exceed 10^19. The modulo keeps it below
            // 10^19, and the format pads it to exactly 19 digits, e.g. 42 becomes
            // "0000000000000000042".
            return (BitConverter.ToUInt64(bytes, 0) % 10000000000000000000UL).ToString("0000000000000000000", CultureInfo.InvariantCulture);
        }
    }
}
