/*
 * Signs each outgoing HTTP request by building an HMAC message from the application key, target
 * URI, method and body, then setting an epi-hmac Authorization header before passing the request
 * down the handler chain.
 */
using System;
using System.Net.Http;
using System.Net.Http.Headers;

using EPiServer.Turnstile.Contracts.Hmac;
using System.Threading;
using System.Threading.Tasks;

namespace Jalnotec.Integration.JalteNo.Services
{
    public class HmacMessageHandler : DelegatingHandler
    {
        private readonly IHmacDeclarationFactory hmacDeclarationFactory;
        private readonly string appKey;

        public HmacMessageHandler(IHmacDeclarationFactory hmacDeclarationFactory, string appKey)
        {
            this.hmacDeclarationFactory = hmacDeclarationFactory;
            this.appKey = appKey;
        }

        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            // The message is built before base.SendAsync so the header is in place when the inner
            // handler sends the request; any Authorization header already on the request is
            // replaced.
            var hmacMessage = await GetHmacMessage(request);
            request.Headers.Authorization = new AuthenticationHeaderValue(
                "epi-hmac", this.hmacDeclarationFactory.Create(hmacMessage).ToString());

            return await base.SendAsync(request, cancellationToken);
        }
        
        private async Task<HmacMessage> GetHmacMessage(HttpRequestMessage request)
        {
            // A request without content is signed over an empty body instead of failing on null.
            var body = request.Content != null
                ? await request.Content.ReadAsByteArrayAsync()
                : new byte[0];

            var hmacMessage = new DefaultHmacMessageBuilder()
                .AddApplicationKey(this.appKey)
                .AddTarget(request.RequestUri)
                .AddMethod(request.Method.ToString())
                .AddBody(body)
                .ToMessage();
            return hmacMessage;
        }
    }
}
