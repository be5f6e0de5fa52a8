/*
 * Sends one Authorize.Net XML API call per DoRequest. The typed request is encoded as UTF-8
 * text/xml, posted, and the reply is decoded into the caller's response type. The TokenEx
 * utilities see the finished message and return the address actually used, and the HTTP client is
 * then picked for that address.
 */
namespace Jalnotec.PaymentGateway.AuthorizeDotNet
{
    using System;
    using System.Net.Http;
    using System.Text;
    using Jalnotec.Common.HttpUtilities;
    using Jalnotec.Common.Providers;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.PaymentGateway;

    /// <summary>
    /// Posts the Authorize.Net XML API's requests to the sandbox or the live address, as the
    /// settings' test mode chooses, and reads the answers through <see cref="XmlHelper"/>.
    /// </summary>
    public class AuthorizeDotNetClient : IAuthorizeDotNetClient, IDependency
    {
        private const string ProductionUrl = "https://api.authorize.net/xml/v1/request.api";

        private const string SandboxUrl = "https://apitest.authorize.net/xml/v1/request.api";

        private readonly AuthorizeDotNetSettings authorizeDotNetSettings;

        private readonly ITokenExUtilities tokenExUtilities;

        private readonly HttpClientProvider httpClientProvider;

        public AuthorizeDotNetClient(AuthorizeDotNetSettings authorizeDotNetSettings, ITokenExUtilities tokenExUtilities, HttpClientProvider httpClientProvider)
        {
            this.authorizeDotNetSettings = authorizeDotNetSettings;
            this.tokenExUtilities = tokenExUtilities;
            this.httpClientProvider = httpClientProvider;
        }

        public TResponse DoRequest<TRequest, TResponse>(TRequest request, TransactionType transactionType)
            where TRequest : ANetApiRequest
            where TResponse : ANetApiResponse
        {
            // App setting PaymentGateway.AuthorizeDotNet.Url points both elsewhere (e.g. a local stand-in).
            var url = AppSettingProvider.Current["PaymentGateway.AuthorizeDotNet.Url"]
                ?? (this.authorizeDotNetSettings.TestMode ? SandboxUrl : ProductionUrl);
            var message = new HttpRequestMessage(HttpMethod.Post, url)
            {
                Content = new StringContent(XmlHelper.EncodeRequest(request), Encoding.UTF8, "text/xml")
            };
            // Runs after the body is set, so the TokenEx step gets the whole message. The string
            // it returns must be absolute, or the Uri constructor throws before anything is sent.
            message.RequestUri = new Uri(this.tokenExUtilities.SetUpTokenExIfNecessary(message, url, transactionType), UriKind.Absolute);

            // .Result blocks the calling thread until the whole reply has been read.
            var response = this.httpClientProvider.GetHttpClient(message.RequestUri).SendAsync(message).Result;
            // Any non-success status, 4xx or 5xx, returns null with the body unread, so callers
            // must check for null before using the response.
            if (!response.IsSuccessStatusCode)
            {
                return null;
            }

            using (var stream = response.Content.ReadAsStreamAsync().Result)
            {
                return XmlHelper.DecodeResponse<TResponse>(stream);
            }
        }
    }
}
