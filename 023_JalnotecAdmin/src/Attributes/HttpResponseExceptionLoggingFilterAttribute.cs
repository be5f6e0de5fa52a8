namespace Jalnotec.Admin.Attributes
{
    using System.Web.Http.Filters;

    using Jalnotec.Common.Logging;

    /// <summary>
    /// Logs an exception that an admin API action throws; Web API then answers it as usual.
    /// </summary>
    public class HttpResponseExceptionLoggingFilterAttribute : ExceptionFilterAttribute
    {
        public override void OnException(HttpActionExecutedContext actionExecutedContext)
        {
            var request = actionExecutedContext.Request;
            LogHelper.For(this).Error($"{request.Method} {request.RequestUri} failed", actionExecutedContext.Exception);
        }
    }
}
