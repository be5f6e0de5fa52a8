/*
 * Web API result that produces a 404 whose body is the given message as plain text.
 */
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using System.Web.Http;

namespace Jalnotec.Core.WebApi.Extensions
{
    public class NotFoundWithMessageActionResult : IHttpActionResult
    {
        public NotFoundWithMessageActionResult(string message, HttpRequestMessage request)
        {
            // Null becomes an empty string, so Execute can test Length without a null check.
            Message = message ?? string.Empty;
            Request = request;
        }

        public string Message { get; private set; }

        public HttpRequestMessage Request { get; private set; }

        public Task<HttpResponseMessage> ExecuteAsync(CancellationToken cancellationToken)
        {
            // The response is built synchronously, and the cancellation token is not consulted.
            return Task.FromResult(Execute());
        }

        public HttpResponseMessage Execute()
        {
            return new HttpResponseMessage(HttpStatusCode.NotFound)
                       {
                           // No content for no message: Mono's response stream refuses to write an empty one.
                           Content = Message.Length == 0 ? null : new StringContent(Message),
                           RequestMessage = Request
                       };
        }
    }
}
