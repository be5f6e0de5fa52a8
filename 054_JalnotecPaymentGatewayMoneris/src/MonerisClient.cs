/*
 * Sends a typed request to the payment gateway as an XML HTTP POST and decodes the XML reply into
 * the caller's response type. The constructor picks one of four endpoint addresses from the
 * settings' Live flag and processing country. DoRequest passes that address through
 * tokenExUtilities, which returns the URL actually used. A non-success status becomes a
 * SubmitTransactionException, and the HTTP calls block on their async results.
 */
using System;
using System.Net.Http;
using Jalnotec.Common.Dependencies;
using Jalnotec.Common.HttpUtilities;
using Jalnotec.Core.Plugins.PaymentGateway.Exceptions;
using Jalnotec.PaymentGateway.Moneris.Dto;

namespace Jalnotec.PaymentGateway.Moneris
{
    using System.Text.RegularExpressions;

    using Jalnotec.Core.Plugins.PaymentGateway;

    public class MonerisClient
    {
        private readonly HttpClientProvider httpClientProvider;
        private const string UsProductionUrl = "https://esplus.moneris.com:443/gateway_us/servlet/MpgRequest";
        private const string UsSandboxUrl = "https://esplusqa.moneris.com:443/gateway_us/servlet/MpgRequest";
        private const string CaProductionUrl = "https://www3.moneris.com:443/gateway2/servlet/MpgRequest";
        private const string CaSandboxUrl = "https://esqa.moneris.com:443/gateway2/servlet/MpgRequest";
        private readonly string apiUrl;
        private readonly ITokenExUtilities tokenExUtilities;

        public MonerisClient(MonerisSettings monerisSettings, ITokenExUtilities tokenExUtilities)
            : this(
                monerisSettings,
                tokenExUtilities,
                DependencyLocator.Current.GetInstance<HttpClientProvider>())
        {
        }

        public MonerisClient(MonerisSettings monerisSettings, ITokenExUtilities tokenExUtilities,
            HttpClientProvider httpClientProvider)
        {
            // Live=true with Country.US gives the US production address, and any non-US country
            // falls to the Canadian pair; for example, Live=false with a non-US country gives the
            // Canadian sandbox.
            this.apiUrl = monerisSettings.Live
                ? (monerisSettings.ProcessingCountryCode == Country.US ? UsProductionUrl : CaProductionUrl)
                : (monerisSettings.ProcessingCountryCode == Country.US ? UsSandboxUrl : CaSandboxUrl);
            this.tokenExUtilities = tokenExUtilities;
            this.httpClientProvider = httpClientProvider;
        }

        public T2 DoRequest<T1, T2>(T1 request, TransactionType transactionType)
            where T1 : Request
            where T2 : Response
        {
            var xmlHelper = new XmlHelper();
            // The message URI stays empty because the target address is passed to GetHttpClient
            // below rather than set here.
            var httpRequest = new HttpRequestMessage(HttpMethod.Post, string.Empty)
            {
                Content = new StringContent(xmlHelper.EncodeRequest(request))
            };

            // Whatever URL this returns, not apiUrl, is where the request goes, and it also
            // receives the message, so it can reroute or alter the call for the transaction type.
            var requestUrl = this.tokenExUtilities.SetUpTokenExIfNecessary(httpRequest, this.apiUrl, transactionType);

            // .Result blocks the calling thread until the response arrives.
            var httpResponse = this.httpClientProvider.GetHttpClient(new Uri(requestUrl), null).SendAsync(httpRequest).Result;

            // The body is read before the status check so that failures can include it in the
            // exception text.
            var content = httpResponse.Content.ReadAsStringAsync().Result;

            if (!httpResponse.IsSuccessStatusCode)
            {
                // The regex drops everything between angle brackets, so "<error>Bad</error>"
                // appears as "Bad".
                throw new SubmitTransactionException(
                    $"Moneris Request Error: \nStatus Code = {httpResponse.StatusCode}\nReason = {httpResponse.ReasonPhrase}\n Response = {Regex.Replace(content, "<[^>]*>", string.Empty)}",
                    httpResponse);
            }

            return xmlHelper.DecodeResponse<T2>(content);
        }
    }
}
