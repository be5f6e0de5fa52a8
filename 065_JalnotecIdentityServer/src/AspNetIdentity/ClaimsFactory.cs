using Microsoft.AspNet.Identity.EntityFramework;

namespace Jalnotec.IdentityServer.AspNetIdentity
{
    /// <summary>
    /// Maps ASP.NET Identity claims onto the OpenID Connect names sub, preferred_username and role.
    /// </summary>
    public class ClaimsFactory : Microsoft.AspNet.Identity.ClaimsIdentityFactory<IdentityUser, string>
    {
        public ClaimsFactory()
        {
            this.UserIdClaimType = "sub";
            this.UserNameClaimType = "preferred_username";
            this.RoleClaimType = "role";
        }
    }
}
