/*
 * Gives the OWIN pipeline a sign-in manager for IdentityUser with string keys, created per request
 * from that context's user manager and authentication manager.
 */
using Jalnotec.IdentityServer.Options;
using Microsoft.AspNet.Identity;
using Microsoft.AspNet.Identity.EntityFramework;
using Microsoft.AspNet.Identity.Owin;
using Microsoft.Owin;
using Microsoft.Owin.Security;

namespace Jalnotec.IdentityServer.AspNetIdentity
{
    public class IdentitySignInManager : SignInManager<IdentityUser, string>
    {
        public IdentitySignInManager(IdentityUserManager userManager, IAuthenticationManager authenticationManager) : base(userManager, authenticationManager)
        {
        }

        public static IdentitySignInManager Create(IdentityFactoryOptions<IdentitySignInManager> options, IOwinContext context)
        {
            // The IdentityUserManager must already be registered in the same OWIN context before
            // this factory runs.
            return new IdentitySignInManager(context.GetUserManager<IdentityUserManager>(), context.Authentication);
        }
    }
}
