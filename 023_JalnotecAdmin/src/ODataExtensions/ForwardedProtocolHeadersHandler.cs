/*
 * Before passing each request down the handler chain, replaces its request URI with the result of
 * ActualUrl, so later handlers and routing see that URL.
 */
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;
using Jalnotec.Core.Extensions;

namespace Jalnotec.Admin.ODataExtensions
{
    public class ForwardedProtocolHeadersHandler : DelegatingHandler
    {
        protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            request.RequestUri = request.ActualUrl();
            return base.SendAsync(request, cancellationToken);
        }
    }
}
