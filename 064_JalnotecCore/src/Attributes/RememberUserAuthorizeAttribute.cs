using Jalnotec.Core.Context;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Filters;

namespace Jalnotec.Core.Attributes
{
    public sealed class RememberUserAuthorizeAttribute : TypeFilterAttribute
    {
        public RememberUserAuthorizeAttribute() : base(typeof(RememberUserAuthorizeFilter))
        {
        }
    }

    public class RememberUserAuthorizeFilter : IAuthorizationFilter
    {
        public void OnAuthorization(AuthorizationFilterContext context)
        {
            // Lets a request in when the user is signed in or a remembered user profile exists;
            // otherwise it returns 401.
            if (context.HttpContext.User.Identity?.IsAuthenticated != true && SiteContext.Current.RememberedUserProfileDto == null)
            {
                context.Result = new UnauthorizedResult();
            }
        }
    }
}
