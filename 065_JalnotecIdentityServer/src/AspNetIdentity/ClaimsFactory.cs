using System.Security.Claims;
using System.Threading.Tasks;
using Microsoft.AspNet.Identity;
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

        /// <summary>The package's identity (its identity provider claim among them), with the user's id as the name identifier too, which MVC's anti-forgery token reads.</summary>
        public override async Task<ClaimsIdentity> CreateAsync(UserManager<IdentityUser, string> manager, IdentityUser user, string authenticationType)
        {
            var identity = await base.CreateAsync(manager, user, authenticationType);
            identity.AddClaim(new Claim(ClaimTypes.NameIdentifier, user.Id));
            return identity;
        }
    }
}
