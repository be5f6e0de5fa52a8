namespace Jalnotec.Admin.Attributes
{
    using System;
    using System.Linq;
    using System.Net;
    using System.Web.Mvc;

    /// <summary>
    /// Admin MVC filter: a request without a signed-in administrator allowed in the console gets 401.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method, AllowMultiple = false)]
    public class AdminAuthorizationAttribute : FilterAttribute, IAuthorizationFilter
    {
        /// <summary>
        /// Comma-separated roles; when set, the administrator must have one of them.
        /// </summary>
        public string AllowedRoles { get; set; }

        public void OnAuthorization(AuthorizationContext filterContext)
        {
            var adminContext = AdminContext.Current;
            if (adminContext.UserProfile == null || !adminContext.UserIsAllowedInConsole()
                || (!this.AllowedRoles.IsBlank() && !this.AllowedRoles.Split(',').Any(o => adminContext.IsUserInRole(o.Trim()))))
            {
                filterContext.Result = new HttpStatusCodeResult(HttpStatusCode.Unauthorized);
            }
        }
    }
}
