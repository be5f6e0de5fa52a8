/*
 * Builds an HTTP 403 Forbidden response for ASP.NET Web API actions that return IHttpActionResult,
 * with the stored message sent as a plain string body.
 */
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using System.Web.Http;

namespace Jalnotec.Core.WebApi.Extensions
{
    public class ForbiddenWithMessageActionResult : IHttpActionResult
    {
        public ForbiddenWithMessageActionResult(string message, HttpRequestMessage request)
        {
            // Null is turned into an empty string, so the 403 body always has a string.
            this.Message = message ?? string.Empty;
        }

        public string Message { get; private set; }

        public Task<HttpResponseMessage> ExecuteAsync(CancellationToken cancellationToken)
        {
            return Task.FromResult(new HttpResponseMessage(HttpStatusCode.Forbidden) { Content = new StringContent(this.Message) });
        }
    }
}
