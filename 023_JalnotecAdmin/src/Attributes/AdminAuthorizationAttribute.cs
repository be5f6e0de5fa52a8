namespace Jalnotec.Admin.Attributes
{
    using System;
    using System.Net;
    using System.Web.Mvc;

    /// <summary>
    /// Admin MVC filter: a request without a signed-in administrator allowed in the console gets 401.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method, AllowMultiple = false)]
    public class AdminAuthorizationAttribute : FilterAttribute, IAuthorizationFilter
    {
        public void OnAuthorization(AuthorizationContext filterContext)
        {
            var adminContext = AdminContext.Current;
            if (adminContext.UserProfile == null || !adminContext.UserIsAllowedInConsole())
            {
                filterContext.Result = new HttpStatusCodeResult(HttpStatusCode.Unauthorized);
            }
        }
    }
}
