using System.Net.Http;
using System.Threading.Tasks;

using Microsoft.AspNetCore.Mvc;

namespace Jalnotec.Core.WebApi.Extensions
{
    public class ForbiddenWithMessageActionResult : IActionResult
    {
        private readonly string message;

        public ForbiddenWithMessageActionResult(string message, HttpRequestMessage request)
        {
            // A null message is stored as an empty string, so the 403 response always carries a
            // string body.
            this.message = message ?? string.Empty;
        }

        public Task ExecuteResultAsync(ActionContext context)
        {
            // ObjectResult negotiates the output format, so registered formatters decide how the
            // message is written.
            return new ObjectResult(this.message)
            {
                StatusCode = (int)System.Net.HttpStatusCode.Forbidden,
            }.ExecuteResultAsync(context);
        }
    }
}
