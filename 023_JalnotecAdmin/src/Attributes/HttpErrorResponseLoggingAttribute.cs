namespace Jalnotec.Admin.Attributes
{
    using System.Web.Http.Filters;

    using Jalnotec.Common.Logging;

    /// <summary>
    /// Logs an admin API answer whose status is an error (400 and above), with the request that got it.
    /// </summary>
    public class HttpErrorResponseLoggingAttribute : ActionFilterAttribute
    {
        public override void OnActionExecuted(HttpActionExecutedContext actionExecutedContext)
        {
            var response = actionExecutedContext.Response;
            if (response != null && (int)response.StatusCode >= 400)
            {
                var request = actionExecutedContext.Request;
                LogHelper.For(this).Warn($"{request.Method} {request.RequestUri} answered {(int)response.StatusCode} {response.ReasonPhrase}");
            }
        }
    }
}
