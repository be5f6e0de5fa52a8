/*
 * Sends a typed request to a Moneris gateway as XML over HTTP POST and decodes the XML reply into
 * the asked-for response type. The constructor fixes one of four endpoints from the settings.
 * DoRequest encodes the request, passes the message and that endpoint to SetUpTokenExIfNecessary,
 * sends to the URL it returns and waits on the result. A non-success status throws instead of
 * decoding.
 */
using Jalnotec.Common.HttpUtilities;
using Jalnotec.Common.Logging;
using Jalnotec.Core.Plugins.PaymentGateway;
using Jalnotec.Core.Plugins.PaymentGateway.Exceptions;
using Jalnotec.PaymentGateway.Moneris.Dto;

using System;
using System.Net.Http;
using System.Text.RegularExpressions;

namespace Jalnotec.PaymentGateway.Moneris
{
    using Common.Dependencies;

    public class MonerisClient
    {
        private readonly ITokenExUtilities tokenExUtilities;
        private readonly HttpClientProvider httpClientProvider;
        private readonly string apiUrl;

        private const string UsProductionUrl = "https://esplus.moneris.com:443/gateway_us/servlet/MpgRequest";
        private const string UsSandboxUrl = "https://esplusqa.moneris.com:443/gateway_us/servlet/MpgRequest";
        private const string CaProductionUrl = "https://www3.moneris.com:443/gateway2/servlet/MpgRequest";
        private const string CaSandboxUrl = "https://esqa.moneris.com:443/gateway2/servlet/MpgRequest";

        public MonerisClient(MonerisSettings monerisSettings, ITokenExUtilities tokenExUtilities, HttpClientProvider httpClientProvider)
        {
            this.httpClientProvider = httpClientProvider;
            // Live picks production or sandbox, and the country picks the US or Canadian host. For
            // example, Live true with CA gives CaProductionUrl, and Live false with US gives
            // UsSandboxUrl. Any country other than US falls to the Canadian URLs.
            this.apiUrl = monerisSettings.Live
                                ? monerisSettings.ProcessingCountryCode == Country.US ? UsProductionUrl : CaProductionUrl
                                : monerisSettings.ProcessingCountryCode == Country.US ? UsSandboxUrl : CaSandboxUrl;

            this.tokenExUtilities = tokenExUtilities;
        }
        /// <summary>
        /// Same as above, but the HttpClientProvider is resolved from DependencyLocator.Current.
        /// </summary>
        public MonerisClient(MonerisSettings monerisSettings, ITokenExUtilities tokenExUtilities)
            : this(monerisSettings, tokenExUtilities, DependencyLocator.Current.GetInstance<HttpClientProvider>()) { }

        public TResponse DoRequest<TRequest, TResponse>(TRequest request, TransactionType transactionType)
            where TRequest : Request
            where TResponse : Response
        {
            var xmlHelper = new XmlHelper();
            // The message is built with an empty URI. The endpoint is supplied separately through
            // httpUrl.
            var httpRequestMessage = new HttpRequestMessage(HttpMethod.Post, string.Empty) { Content = new StringContent(xmlHelper.EncodeRequest(request)) };
            var httpUrl = this.tokenExUtilities.SetUpTokenExIfNecessary(httpRequestMessage, this.apiUrl, transactionType);

            // .Result blocks the calling thread until the send completes. Failures surface wrapped
            // in an AggregateException.
            var httpResponseMessage = httpClientProvider.GetHttpClient(new Uri(httpUrl), null).SendAsync(httpRequestMessage).Result;
            // The body is read before the status check so that the error message can include it.
            var response = httpResponseMessage.Content.ReadAsStringAsync().Result;

            // The regex strips every tag and keeps the text, so "<a>x</a>" becomes "x". The
            // exception also carries the response message.
            if (!httpResponseMessage.IsSuccessStatusCode)
                throw new SubmitTransactionException(string.Format("Moneris Request Error: \nStatus Code = {0}\nReason = {1}\n Response = {2}", httpResponseMessage.StatusCode, httpResponseMessage.ReasonPhrase, Regex.Replace(response, "<[^>]*>", string.Empty)), httpResponseMessage);

            // Decoding is reached only on a success status.
            return xmlHelper.DecodeResponse<TResponse>(response);
        }
    }
}
