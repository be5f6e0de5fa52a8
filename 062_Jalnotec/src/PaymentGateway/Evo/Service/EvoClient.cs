/*
 * Sends JSON requests to the gateway over an HttpClient from the provider and turns the replies
 * back into objects. Every call goes through SendMessage. It builds Basic credentials from the
 * current settings, passes the address through the token utilities, and uses GET for profile
 * lookup and removal and POST with a JSON body for everything else. Each call blocks on the async
 * send. The response body is deserialized whatever its HTTP status.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using Jalnotec.Common.HttpUtilities;
using Jalnotec.Common.Providers;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.PaymentGateway;
using Jalnotec.PaymentGateway.Evo.Service.ApiModels;
using Newtonsoft.Json;

namespace Jalnotec.PaymentGateway.Evo.Service
{
    public class EvoClient : IEvoClient, IDependency
    {
        private readonly HttpClientProvider httpClientProvider;
        private readonly ITokenExUtilities tokenExUtilities;
        private readonly EvoSettings evoSettings;
        /// <summary>
        /// Set once in the constructor. The relative paths below are joined to it as plain strings,
        /// so each of them starts with a slash.
        /// </summary>
        private readonly string baseUrl;
        private readonly string prodUrl = "https://www.payfabric.com/payment/api";
        private readonly string testUrl = "https://sandbox.payfabric.com/payment/api";
        private readonly string transactionUrl = "/transaction/process";
        /// <summary>
        /// The get and delete paths end in a slash because the profile id is appended directly as
        /// the last path segment.
        /// </summary>
        private readonly string getWalletUrl = "/wallet/get/";
        private readonly string deleteWalletUrl = "/wallet/delete/";
        private readonly string createWalletUrl = "/wallet/create";

        public EvoClient(HttpClientProvider httpClientProvider, ITokenExUtilities tokenExUtilities, EvoSettings evoSettings)
        {
            this.tokenExUtilities = tokenExUtilities;
            this.evoSettings = evoSettings;
            this.httpClientProvider = httpClientProvider;
            // Test mode is read once here, so a later website override does not change the base
            // address for this instance.
            // App setting PaymentGateway.Evo.Url points both elsewhere (e.g. a local stand-in).
            baseUrl = AppSettingProvider.Current["PaymentGateway.Evo.Url"] ?? (this.evoSettings.TestMode ? testUrl : prodUrl);
        }

        public Response DoTransaction(Transaction request, TransactionType transactionType)
        {
            var serializeRequest = SerializeRequest(request);
            var response = SendMessage(serializeRequest, transactionUrl, transactionType);

            return Deserialize<Response>(response);
        }

        private string SendMessage(string apiRequest, string relativeUrl, TransactionType transactionType)
        {
            // Colons are removed from the device id because Basic credentials split user from
            // password at the first colon. For example, id "a:b" with password "p" gives "ab:p"
            // before Base64. ASCII encoding turns any non-ASCII character into '?'.
            var authInFormat = evoSettings.DeviceId.Replace(":", string.Empty) + ":" + evoSettings.DevicePassword;
            var authBytes = Encoding.ASCII.GetBytes(authInFormat);
            var httpClient = httpClientProvider.GetHttpClient(new Uri(baseUrl));

            // Headers go on this request's message, as the client from the provider is shared by
            // every website's device.
            var message = new HttpRequestMessage();
            message.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
            message.Headers.Authorization = new AuthenticationHeaderValue("Basic", Convert.ToBase64String(authBytes));

            // Whatever address the token utilities return is parsed as absolute, so it must
            // include the scheme and host.
            var tokenExUrl = tokenExUtilities.SetUpTokenExIfNecessary(message, baseUrl + relativeUrl, transactionType);
            message.RequestUri = new Uri(tokenExUrl, UriKind.Absolute);
            // GetPaymentProfile and RemovePaymentProfile are GET requests with the id in the path,
            // so their empty request strings are never sent. All other types, StorePaymentProfile
            // included, POST JSON.
            message.Method = transactionType == TransactionType.GetPaymentProfile || transactionType == TransactionType.RemovePaymentProfile ? HttpMethod.Get : HttpMethod.Post;
            if (message.Method == HttpMethod.Post)
            {
                message.Content = new StringContent(apiRequest, Encoding.UTF8, "application/json");
            }

            // .Result blocks the calling thread until the reply arrives, and a failed send
            // surfaces wrapped in an AggregateException.
            var response = httpClient.SendAsync(message).Result;
            return response.Content.ReadAsStringAsync().Result;
        }

        /// <summary>
        /// Uses the Newtonsoft.Json defaults. With DataContract models, only DataMember properties
        /// are filled, matched by their data member names.
        /// </summary>
        public static T Deserialize<T>(string response)
        {
            return JsonConvert.DeserializeObject<T>(response);
        }

        /// <summary>
        /// Null members are left out, so optional fields that were never set never reach the
        /// gateway. Default values such as IsSaveCard false or an Amount of 0 are still written.
        /// </summary>
        public static string SerializeRequest(object request)
        {
            var settings = new JsonSerializerSettings
                           {
                               NullValueHandling = NullValueHandling.Ignore,
                               DefaultValueHandling = DefaultValueHandling.Include
                           };
            return JsonConvert.SerializeObject(request, Formatting.None, settings);
        }

        /// <summary>
        /// Later SendMessage calls read DeviceId and DevicePassword from the overridden settings.
        /// </summary>
        public void OverrideWebsiteSettings(Guid websiteId)
        {
            evoSettings.OverrideCurrentWebsite(websiteId);
        }

        public IEnumerable<Card> GetWallet(string parameterPaymentProfileId)
        {
            // The reply is read as a JSON array of cards, and GetStoredPaymentProfile uses only
            // its first entry.
            var response = SendMessage(string.Empty, getWalletUrl + parameterPaymentProfileId, TransactionType.GetPaymentProfile);

            return Deserialize<List<Card>>(response);
        }

        public WalletResponse RemoveWallet(string parameterPaymentProfileId)
        {
            // The caller treats a Result of "true" as success.
            var response = SendMessage(string.Empty, deleteWalletUrl + parameterPaymentProfileId, TransactionType.RemovePaymentProfile);

            return Deserialize<WalletResponse>(response);
        }

        public WalletResponse StoreWallet(Card wallet)
        {
            var serializeRequest = SerializeRequest(wallet);
            // The card, including its tokenized Account, is posted as JSON. A successful reply's
            // Result carries the new wallet id as a GUID string.
            var response = SendMessage(serializeRequest, createWalletUrl, TransactionType.StorePaymentProfile);

            return Deserialize<WalletResponse>(response);
        }
    }
}
