/*
 * Web API authorization filter that admits a request when its principal is authenticated or when
 * the site context holds a remembered user profile.
 */
using System.Web.Http;
using System.Web.Http.Controllers;
using Jalnotec.Core.Context;

namespace Jalnotec.Core.Attributes
{
    public sealed class RememberUserAuthorizeAttribute : AuthorizeAttribute
    {
        protected override bool IsAuthorized(HttpActionContext actionContext)
        {
            return actionContext.RequestContext.Principal?.Identity?.IsAuthenticated == true || SiteContext.Current.RememberedUserProfileDto != null;
        }
    }
}
