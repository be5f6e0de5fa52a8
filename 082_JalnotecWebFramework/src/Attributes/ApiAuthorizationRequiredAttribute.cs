/*
 * Web API authorization filter that answers 401 when the current user is not authenticated. It
 * answers 403 when roles were given and the user holds none of them. Setting
 * actionContext.Response short-circuits the action, and leaving it unset lets the request through.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Web.Http;
using System.Web.Http.Controllers;
using System.Web.Http.Filters;
using Jalnotec.Core.Interfaces.Plugins.Security;
using Jalnotec.Common.Dependencies;

namespace Jalnotec.WebFramework.Attributes
{
    public sealed class ApiAuthorizationRequiredAttribute : AuthorizationFilterAttribute
    {
        private readonly string[] allowedRoles;

        public ApiAuthorizationRequiredAttribute(params string[] allowedRoles)
        {
            // Null role names are dropped and duplicates removed; a null or empty list means any
            // authenticated user passes the role check.
            this.allowedRoles = allowedRoles?.Where(role => role != null)?.Distinct()?.ToArray() ?? Array.Empty<string>();
        }

        public override void OnAuthorization(HttpActionContext actionContext)
        {
            // The service is resolved from the static locator on every request rather than held by
            // the attribute.
            IAuthenticationService authenticationService = DependencyLocator.Current.GetInstance<IAuthenticationService>();
            if (!authenticationService.IsAuthenticated())
            {
                actionContext.Response = actionContext.Request.CreateResponse(HttpStatusCode.Unauthorized);
            }
            else if (this.allowedRoles.Any() && !this.allowedRoles.Any(role => authenticationService.IsUserInRole(authenticationService.Identity.Name, role)))
            {
                actionContext.Response = actionContext.Request.CreateResponse(HttpStatusCode.Forbidden);
            }
        }
    }
}
