/*
 * After each action runs, clears the current ASP.NET response's cookies collection and removes any
 * Set-Cookie header, so the response sets no cookies.
 */
namespace Jalnotec.Core.WebApi
{
    using global::System.Web;
    using global::System.Web.Http.Filters;

    public class PreventUpdateCookiesAttribute : ActionFilterAttribute
    {
        public override bool AllowMultiple => false;

        public override void OnActionExecuted(HttpActionExecutedContext actionExecutedContext)
        {
            HttpContext.Current.Response.Cookies.Clear();
            HttpContext.Current.Response.Headers.Remove("Set-Cookie");
            base.OnActionExecuted(actionExecutedContext);
        }
    }
}
