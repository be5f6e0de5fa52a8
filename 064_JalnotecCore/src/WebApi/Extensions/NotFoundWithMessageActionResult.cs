/*
 * Produces an ASP.NET Core 404 Not Found result carrying a string message, passing the writing to
 * ObjectResult so the app's output formatters serialize the body.
 */
using System.Net.Http;
using System.Threading.Tasks;

using Microsoft.AspNetCore.Mvc;

namespace Jalnotec.Core.WebApi.Extensions
{
    public class NotFoundWithMessageActionResult : IActionResult
    {
        private readonly string message;

        public NotFoundWithMessageActionResult(string message, HttpRequestMessage request)
        {
            this.message = message ?? string.Empty;
        }

        /// <summary>
        /// Each call builds a fresh ObjectResult and runs it against the same action context.
        /// </summary>
        public Task ExecuteResultAsync(ActionContext context)
        {
            return new ObjectResult(this.message)
            {
                StatusCode = (int)System.Net.HttpStatusCode.NotFound,
            }.ExecuteResultAsync(context);
        }
    }
}
