/*
 * Sends a serialized request model to PaywareConnect by HTTP POST and turns the XML reply into a
 * Response. Both public methods block on the same async pipeline. That pipeline picks the host,
 * lets tokenExUtilities set up the message and the final URL for the transaction type, posts the
 * XML and decodes the body. A non-success status or a body that cannot be decoded raises
 * SubmitTransactionException, which carries the status, the reason and the body text with its tags
 * removed.
 */
using System;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using Jalnotec.Common.HttpUtilities;
using Jalnotec.Common.Providers;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.PaymentGateway;
using Jalnotec.Core.Plugins.PaymentGateway.Exceptions;
using Jalnotec.PaymentGateway.PaywareConnect.PaywareConnectService.Models;

namespace Jalnotec.PaymentGateway.PaywareConnect.PaywareConnectService
{
    public class PaywareConnectClient : IPaywareConnectClient, IDependency
    {
        private readonly HttpClientProvider httpClientProvider;
        private readonly ITokenExUtilities tokenExUtilities;

        public PaywareConnectClient(HttpClientProvider httpClientProvider, ITokenExUtilities tokenExUtilities)
        {
            this.httpClientProvider = httpClientProvider;
            this.tokenExUtilities = tokenExUtilities;
        }

        /// <summary>
        /// The sandbox and production URLs are used only when the URL app setting is absent, and
        /// Live picks between them.
        /// </summary>
        public static string SandboxUrl => "https://cert.api.vfipayna.com/ipchapi/rh.aspx";

        public static string ProductionUrl => "https://api.vfipayna.com/ipchapi/rh.aspx";

        /// <summary>
        /// T1 is the request model serialized into the body, and T2 is the type the reply is
        /// decoded into.
        /// </summary>
        private async Task<T2> DoRequestAsync<T1, T2>(T1 request, TransactionType transactionType, bool isLive, CancellationToken cancellationToken)
            where T2 : Response
            where T1 : BaseTransaction
        {
            // App setting PaymentGateway.PaywareConnect.Url points both elsewhere (e.g. a local stand-in).
            var host = AppSettingProvider.Current["PaymentGateway.PaywareConnect.Url"] ?? (isLive ? ProductionUrl : SandboxUrl);
            // The HttpClient comes from the provider, keyed on the host URI.
            var httpClient = httpClientProvider.GetHttpClient(new Uri(host));

            var requestMessage = new HttpRequestMessage();

            try
            {
                // The request is posted to the URL returned here, which can differ from host; the
                // call receives the message before its method, URI and content are set.
                var url = tokenExUtilities.SetUpTokenExIfNecessary(requestMessage, host, transactionType);
                requestMessage.Method = HttpMethod.Post;
                requestMessage.RequestUri = new Uri(url);
                requestMessage.Content = new StringContent(Jalnotec.PaymentGateway.PaywareConnect.PaywareConnectService.XmlHelper.EncodeRequest(request), System.Text.Encoding.UTF8, "text/xml");

                // This needs to be handled after the content is added because Microsoft sets it default to utf-8 which adds a special character at the start of the request and causes issues with Payware.
                requestMessage.Content.Headers.ContentType.CharSet = string.Empty;

                var response = await httpClient.SendAsync(requestMessage, cancellationToken).ConfigureAwait(false);
                // The body is read once as a stream; the same stream is decoded on success and
                // rewound by StreamToString for the error text.
                var responseContent = await response.Content.ReadAsStreamAsync().ConfigureAwait(false);

                // Decode errors are swallowed, so a success status with an unreadable body ends in
                // the same exception as an HTTP error.
                if (response.IsSuccessStatusCode)
                {
                    try
                    {
                        return Jalnotec.PaymentGateway.PaywareConnect.PaywareConnectService.XmlHelper.DecodeResponse<T2>(responseContent);
                    }
                    catch
                    {
                        // Response cannot be decoded, throw exception below.
                    }
                }

                // Example: a 500 reply with body <ERR>Bad</ERR> produces Response = Bad, because
                // the regex removes each tag.
                throw new SubmitTransactionException(
                    $"PaywareConnect Request Error: \nStatus Code = {response.StatusCode}\nReason = {response.ReasonPhrase}\n Response = {Regex.Replace(StreamToString(responseContent), "<[^>]*>", string.Empty)}",
                    response);
            }
            finally
            {
                // Disposes the request message on both the return and the throw paths.
                requestMessage?.Dispose();
            }
        }

        private static string StreamToString(System.IO.Stream stream)
        {
            // Rewinds first because a failed decode may already have read part of the stream.
            stream.Position = 0;
            using (var streamReader = new System.IO.StreamReader(stream, System.Text.Encoding.UTF8))
            {
                return streamReader.ReadToEnd();
            }
        }

        /// <summary>
        /// Blocks the caller until the request finishes, with no way to cancel it.
        /// </summary>
        public Response CreateInitialTransaction(InitialTransaction initialTransaction, TransactionType transactionType, bool isLive)
        {
            return DoRequestAsync<InitialTransaction, Response>(initialTransaction, transactionType, isLive, CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
        }

        public Response CreateFollowingTransaction(FollowingTransaction followingTransaction, TransactionType transactionType, bool isLive)
        {
            return DoRequestAsync<FollowingTransaction, Response>(followingTransaction, transactionType, isLive, CancellationToken.None).ConfigureAwait(false).GetAwaiter().GetResult();
        }
    }
}
