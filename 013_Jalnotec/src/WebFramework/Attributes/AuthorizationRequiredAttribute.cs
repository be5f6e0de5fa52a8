/*
 * Runs before an MVC action and checks the current user through an IAuthenticationService taken
 * from the dependency locator. A user who is not signed in is redirected to the sign-in page, with
 * the current URL escaped into returnUrl. A signed-in user is refused if they hold any role in
 * DeniedRoles, or if AllowedRoles is non-empty and they hold none of its roles.
 * HandleUnauthorizedUser then returns a 401 for AJAX requests, or redirects to Shared/Error with
 * id 401.
 */
using System;
using System.Linq;
using System.Web.Mvc;
using System.Web.Routing;
using Jalnotec.Common.Dependencies;
using Jalnotec.Common.Extensions;
using Jalnotec.Core.Interfaces.Plugins.Security;

namespace Jalnotec.WebFramework.Attributes
{
  public class AuthorizationRequiredAttribute : ActionFilterAttribute
  {
    public string[] AllowedRoles { get; set; } = Array.Empty<string>();

    public string[] DeniedRoles { get; set; } = Array.Empty<string>();

    public override void OnActionExecuting(ActionExecutingContext filterContext)
    {
      var instance = DependencyLocator.Current.GetInstance<IAuthenticationService>();
      // This check runs before authentication. A filter configured with both lists therefore
      // throws on every request, including requests from anonymous users.
      if (AllowedRoles.Any() && DeniedRoles.Any())
        throw new ArgumentException("Having both AllowedRoles and DeniedRoles populated is not supported.");
      if (!instance.IsAuthenticated())
      {
        filterContext.Result = new RedirectResult("/redirectTo/SignInPage?returnUrl=" + Uri.EscapeDataString(filterContext.HttpContext.Request.ActualUrl().ToString()));
      }
      else
      {
        if (DeniedRoles.Any(role => instance.IsUserInRole(instance.Identity.Name, role)))
        {
          HandleUnauthorizedUser(filterContext);
        }
        else
        {
          // An empty AllowedRoles lets every signed-in user through who is not denied. For
          // example, AllowedRoles = {"Admin"} and a user in only "Editor" falls through to
          // HandleUnauthorizedUser.
          if (!AllowedRoles.Any())
            return;
          if (AllowedRoles.Any(role => instance.IsUserInRole(instance.Identity.Name, role)))
            return;
          HandleUnauthorizedUser(filterContext);
        }
      }
    }

    private void HandleUnauthorizedUser(ActionExecutingContext filterContext)
    {
      // A child action has no result of its own to replace, so a refusal there throws, naming the
      // action and the controller.
      if (filterContext.IsChildAction)
        throw new InvalidOperationException("Unauthorized access in child action. Action Name: " + filterContext.ActionDescriptor.ActionName + " Controller Name: " + filterContext.ActionDescriptor.ControllerDescriptor.ControllerName);
      if (filterContext.RequestContext.HttpContext.Request.IsAjaxRequest())
      {
        filterContext.Result = new HttpUnauthorizedResult();
      }
      else
      {
        filterContext.Result = new RedirectToRouteResult(new RouteValueDictionary(new
        {
          controller = "Shared",
          action = "Error",
          id = "401",
          area = string.Empty
        }));
      }
    }
  }
}
