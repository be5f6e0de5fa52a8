namespace Jalnotec.Admin.Attributes
{
    using System;
    using System.Linq;
    using System.Net;
    using System.Web.Mvc;

    /// <summary>
    /// Admin MVC filter: a request without a signed-in administrator allowed in the console gets 401, one
    /// whose roles are not among the allowed ones 403.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method, AllowMultiple = false)]
    public class AdminAuthorizationAttribute : FilterAttribute, IAuthorizationFilter
    {
        /// <summary>Comma-separated roles, one of which the administrator must have (all when unset).</summary>
        public string AllowedRoles { get; set; }

        public void OnAuthorization(AuthorizationContext filterContext)
        {
            var adminContext = AdminContext.Current;
            if (adminContext.UserProfile == null || !adminContext.UserIsAllowedInConsole())
            {
                filterContext.Result = new HttpStatusCodeResult(HttpStatusCode.Unauthorized);
            }
            else if (!string.IsNullOrEmpty(this.AllowedRoles) && !this.AllowedRoles.Split(',').Any(o => adminContext.Roles.Contains(o.Trim())))
            {
                filterContext.Result = new HttpStatusCodeResult(HttpStatusCode.Forbidden);
            }
        }
    }
}
