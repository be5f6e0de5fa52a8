/*
 * Adds a NotFound overload to ApiController that takes a message and returns a 404 result carrying
 * it.
 */
using Jalnotec.Core.WebApi.Extensions;

namespace System.Web.Http
{
    public static class ApiControllerExtensions
    {
        public static NotFoundWithMessageActionResult NotFound(this ApiController controller, string message)
        {
            return new NotFoundWithMessageActionResult(message, controller.Request);
        }
    }
}
