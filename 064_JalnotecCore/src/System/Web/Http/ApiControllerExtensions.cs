namespace System.Web.Http
{
    using Jalnotec.Core.WebApi.Extensions;

    /// <summary>Extends the ApiController for WebApiCompatShim.</summary>
    public static class ApiControllerExtensions
    {
        /// <summary>Creates a NotFoundWithMessageResult with given message and no response.</summary>
        /// <param name="controller">Web API controller.</param>
        /// <param name="message">Error message.</param>
        /// <returns>NotFoundWithMessageResult object.</returns>
        public static NotFoundWithMessageActionResult NotFound(this ApiController controller, string message) =>
            new NotFoundWithMessageActionResult(message, GetRequest(controller));

        /// <summary>Creates a ForbiddenWithMessageResult with given message and no response.</summary>
        /// <param name="controller">Web API controller.</param>
        /// <param name="message">Error message.</param>
        /// <returns>ForbiddenWithMessageResult object.</returns>
        public static ForbiddenWithMessageActionResult Forbidden(this ApiController controller, string message) =>
            new ForbiddenWithMessageActionResult(message, GetRequest(controller));

        /// <summary>
        /// Always returns null, so both results are built with no request message attached.
        /// </summary>
        private static System.Net.Http.HttpRequestMessage GetRequest(ApiController controller) => null;
    }
}
