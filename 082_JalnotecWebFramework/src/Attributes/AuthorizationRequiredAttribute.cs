/*
 * An MVC action filter that decides, before an action runs, whether the current user may reach it.
 * It fetches the authentication service from the dependency locator on each call. Anonymous users
 * are redirected to the sign-in page, with the escaped current URL as returnUrl. Denied roles are
 * checked next, then allowed roles. Any failed role check goes to HandleUnauthorizedUser, which
 * picks the response for the request type.
 */
using System;
using System.Linq;
using System.Web.Mvc;
using System.Web.Routing;
using Jalnotec.Common.Dependencies;
using Jalnotec.Core.Interfaces.Plugins.Security;
using Jalnotec.Common.Extensions;

namespace Jalnotec.WebFramework.Attributes
{
    public class AuthorizationRequiredAttribute : ActionFilterAttribute
    {
        public string[] AllowedRoles { get; set; } = Array.Empty<string>();

        public string[] DeniedRoles { get; set; } = Array.Empty<string>();

        public override void OnActionExecuting(ActionExecutingContext filterContext)
        {
            // While Admin is the only use-case that would want to use both allowed and denied roles, we aren't explicitly blocking it.
            // If you're adding code here that assumes Admin won't be in DeniedRoles you should at least add a conditional check for if the user has an Admin role

            var authenticationService = DependencyLocator.Current.GetInstance<IAuthenticationService>();
            // This runs before the authentication check, so a misconfigured attribute throws even
            // for anonymous users.
            if (AllowedRoles.Any() && DeniedRoles.Any())
            {
                throw new ArgumentException("Having both AllowedRoles and DeniedRoles populated is not supported.");
            }

            if (!authenticationService.IsAuthenticated())
            {
                // Setting Result stops the action from running.
                filterContext.Result = new RedirectResult("/redirectTo/SignInPage?returnUrl=" + Uri.EscapeDataString(filterContext.HttpContext.Request.ActualUrl().ToString()));
                return;
            }

            // A match on any denied role rejects the user, whatever AllowedRoles holds.
            if (DeniedRoles.Any(role => authenticationService.IsUserInRole(authenticationService.Identity.Name, role)))
            {
                HandleUnauthorizedUser(filterContext);
                return;
            }

            // An empty AllowedRoles lets every authenticated user who passed the denied check
            // through.
            if (!AllowedRoles.Any()) return;

            // The user needs at least one of the allowed roles.
            if (!AllowedRoles.Any(role => authenticationService.IsUserInRole(authenticationService.Identity.Name, role)))
            {
                HandleUnauthorizedUser(filterContext);
            }
        }

        private void HandleUnauthorizedUser(ActionExecutingContext filterContext)
        {
            // Child actions throw instead of getting a result. AJAX requests get a bare 401, and
            // all others are redirected to Shared/Error/401.
            if (filterContext.IsChildAction)
            {
                throw new InvalidOperationException("Unauthorized access in child action. Action Name: " + filterContext.ActionDescriptor.ActionName + " Controller Name: " + filterContext.ActionDescriptor.ControllerDescriptor.ControllerName);
            }

            if (filterContext.RequestContext.HttpContext.Request.IsAjaxRequest())
            {
                filterContext.Result = new HttpUnauthorizedResult();
            }
            else
            {
                filterContext.Result = new RedirectToRouteResult(new RouteValueDictionary { { "area", "Shared" }, { "controller", "Error" }, { "action", "401" }, { "returnUrl", string.Empty } });
            }
        }
    }
}
