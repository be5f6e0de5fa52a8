/*
 * Sends every gateway call through one Post helper. The request object is serialised to camel-case
 * JSON without null fields and the API key header is added. The URL is passed through
 * tokenExUtilities, and the answer is read synchronously and parsed into the typed result. The
 * host is chosen on each call from an app setting, or from TestMode and LiveUrlPrefix, so a
 * settings change or a website override applies to the next request.
 */
namespace Jalnotec.PaymentGateway.Adyen.Service
{
    using System;
    using System.Net.Http;
    using System.Text;
    using Jalnotec.Common.HttpUtilities;
    using Jalnotec.Common.Providers;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.PaymentGateway;
    using Jalnotec.PaymentGateway.Adyen.Service.Models;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Serialization;

    /// <summary>
    /// Posts the gateway's requests as JSON with the settings' API key: authorisations, modifications
    /// and the recurring calls to the Payment and Recurring APIs, payments and their details to the
    /// Checkout API, on the test hosts or the live ones (with the settings' live URL prefix).
    /// </summary>
    public class AdyenClient : IAdyenClient, IDependency
    {
        /// <summary>
        /// Appended to the Payment and Recurring paths and to the Checkout path, so all endpoints
        /// move to a new API version together.
        /// </summary>
        private const string Version = "v68";

        /// <summary>
        /// Used both to serialise requests and to parse answers, so property names are camel case
        /// in both directions and null request fields are left out of the JSON.
        /// </summary>
        private static readonly JsonSerializerSettings SerializerSettings = new JsonSerializerSettings
        {
            ContractResolver = new CamelCasePropertyNamesContractResolver(),
            NullValueHandling = NullValueHandling.Ignore
        };

        private readonly AdyenSettings adyenSettings;

        private readonly ITokenExUtilities tokenExUtilities;

        private readonly HttpClientProvider httpClientProvider;

        public AdyenClient(AdyenSettings adyenSettings, ITokenExUtilities tokenExUtilities, HttpClientProvider httpClientProvider)
        {
            this.adyenSettings = adyenSettings;
            this.tokenExUtilities = tokenExUtilities;
            this.httpClientProvider = httpClientProvider;
        }

        public PaymentResult Authorize(AuthoriseRequest request, TransactionType transactionType) =>
            this.Post<PaymentResult>(this.PalUrl("Payment") + "/authorise", request, transactionType);

        public PaymentResponse Sale(PaymentRequest request, TransactionType transactionType) =>
            this.Post<PaymentResponse>(this.CheckoutUrl() + "/payments", request, transactionType);

        public ModificationResult ModifyTransaction(ModificationRequest request, TransactionType transactionType)
        {
            // Void goes to /cancel and Credit goes to /refund. Every other transaction type falls
            // through to /capture.
            var operation = transactionType == TransactionType.Void ? "/cancel" : transactionType == TransactionType.Credit ? "/refund" : "/capture";
            return this.Post<ModificationResult>(this.PalUrl("Payment") + operation, request, transactionType);
        }

        public RecurringDetailsResult GetListRecurring(RecurringDetailsRequest request) =>
            this.Post<RecurringDetailsResult>(this.PalUrl("Recurring") + "/listRecurringDetails", request, TransactionType.GetPaymentProfile);

        public DisableResult DisableRecurring(DisableRequest request)
        {
            var result = this.Post<DisableResult>(this.PalUrl("Recurring") + "/disable", request, TransactionType.RemovePaymentProfile);

            // The API answers "[detail-successfully-disabled]"; the gateway compares the bare text.
            result.Response = result.Response?.Trim('[', ']');
            return result;
        }

        public PaymentDetailsResponse GetPaymentDetails(PaymentDetailsRequest request) =>
            this.Post<PaymentDetailsResponse>(this.CheckoutUrl() + "/payments/details", request, TransactionType.Other);

        /// <summary>
        /// Must run before a call made for another website, because the hosts and the key are read
        /// from the settings as each request is built.
        /// </summary>
        public void OverrideWebsiteSettings(Guid websiteId) => this.adyenSettings.OverrideCurrentWebsite(websiteId);

        /// <summary>App setting PaymentGateway.Adyen.Url points both hosts elsewhere (e.g. a local stand-in).</summary>
        private string PalUrl(string api) =>
            (AppSettingProvider.Current["PaymentGateway.Adyen.Url"] ?? (this.adyenSettings.TestMode ? "https://pal-test.adyen.com" : $"https://{this.adyenSettings.LiveUrlPrefix}-pal-live.adyenpayments.com"))
            + $"/pal/servlet/{api}/{Version}";

        private string CheckoutUrl() =>
            (AppSettingProvider.Current["PaymentGateway.Adyen.Url"] ?? (this.adyenSettings.TestMode ? "https://checkout-test.adyen.com" : $"https://{this.adyenSettings.LiveUrlPrefix}-checkout-live.adyenpayments.com"))
            + "/checkout/" + Version;

        private T Post<T>(string url, object request, TransactionType transactionType)
        {
            var message = new HttpRequestMessage(HttpMethod.Post, url)
            {
                Content = new StringContent(JsonConvert.SerializeObject(request, SerializerSettings), Encoding.UTF8, "application/json")
            };
            message.Headers.Add("x-API-key", this.adyenSettings.ApiKey);
            // The header and content are set first because the whole message is passed in.
            // Whatever string comes back must be an absolute URI, or the Uri constructor throws.
            message.RequestUri = new Uri(this.tokenExUtilities.SetUpTokenExIfNecessary(message, url, transactionType), UriKind.Absolute);

            // Blocks on .Result, so a failed send surfaces as an AggregateException that wraps the
            // real error.
            var response = this.httpClientProvider.GetHttpClient(message.RequestUri).SendAsync(message).Result;
            var body = response.Content.ReadAsStringAsync().Result;
            // Any non-success status throws before parsing, so callers never receive a partly
            // parsed result on failure.
            if (!response.IsSuccessStatusCode)
            {
                // The API's error answer carries its status, error code and message.
                throw new HttpRequestException($"Adyen answered {(int)response.StatusCode}: {body}");
            }

            return JsonConvert.DeserializeObject<T>(body, SerializerSettings);
        }
    }
}
