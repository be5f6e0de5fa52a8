/*
 * Guards Web API actions with a credential check: the Authorization header parameter is read as
 * base64 text of the form name:password and compared with the MetricsUsername and MetricsPassword
 * app settings. On a match, a generic principal is set on the thread and on the current HTTP
 * context, and the action runs. Every other case sets a 401 response with a WWW-Authenticate
 * header, which stops the action.
 */
using System;
using Jalnotec.Common.Providers;
using System.Configuration;
using System.Net;
using System.Net.Http;
using System.Security.Principal;
using System.Text;
using System.Threading;
using System.Web.Http.Controllers;
using System.Web.Http.Filters;
using System.Web;
using Jalnotec.Core.Extensions;

namespace Jalnotec.WebFramework.ApiControllers
{
    public class MetricsAuthenticationAttribute : AuthorizationFilterAttribute
    {
        public override void OnAuthorization(HttpActionContext actionContext)
        {
            if (actionContext.Request.Headers.Authorization != null)
            {
                string authToken = actionContext.Request.Headers.Authorization.Parameter;
                // Only the header parameter is decoded; the scheme is not read. Splitting on every
                // colon means a password containing ':' gives three or more parts, which the
                // length check refuses.
                string[] decoded = Encoding.UTF8.GetString(System.Convert.FromBase64String(authToken)).Split(':');
                if (decoded.Length != 2)
                {
                    HandleUnauthorized(actionContext);
                    return;
                }

                string username = decoded[0];
                string password = decoded[1];

                string metricsUsername = AppSettingProvider.Current["MetricsUsername"];
                string metricsPassword = AppSettingProvider.Current["MetricsPassword"];

                // These settings are checked only after a two-part credential arrives, so a
                // request without a header still gets a 401 even when the settings are missing.
                if (metricsUsername.IsBlank() || metricsPassword.IsBlank())
                {
                    throw new ConfigurationErrorsException(@"You must add MetricsUsername and MetricsPassword to the appSettings.config file");
                }

                if (username == metricsUsername && password == metricsPassword)
                {
                    // The principal carries a null role list, so it belongs to no roles.
                    IPrincipal userPrincipal = new GenericPrincipal(new GenericIdentity(username), null);
                    Thread.CurrentPrincipal = userPrincipal;
                    if (HttpContext.Current != null)
                    {
                        HttpContext.Current.User = userPrincipal;
                    }

                    return;
                }
            }

            HandleUnauthorized(actionContext);
        }

        private static void HandleUnauthorized(HttpActionContext actionContext)
        {
            // Setting Response on the action context is what keeps the action from running.
            actionContext.Response = actionContext.Request.CreateResponse(HttpStatusCode.Unauthorized);
            actionContext.Response.Headers.Add("WWW-Authenticate",
                @"Basic Scheme='Data' location = '" + actionContext.Request.ActualUrl().AbsoluteUri + "''");
        }
    }
}
