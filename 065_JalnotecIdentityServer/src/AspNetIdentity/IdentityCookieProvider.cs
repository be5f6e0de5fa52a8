/*
 * Builds the value of an authentication cookie for a user already signed in during the current
 * request, without waiting for the cookie middleware to write it. It reads the pending sign-in
 * from the OWIN context and rebuilds the cookie options and ticket properties the way the
 * middleware would. It then runs the provider's sign-in hook and returns the protected ticket,
 * with every setting taken from SecurityOptions.CookieOptions.
 */
using System.Security.Principal;
using System.Web;
using Jalnotec.IdentityServer.Options;
using Microsoft.Owin;
using Microsoft.Owin.Security;
using Microsoft.Owin.Security.Cookies;
using Microsoft.Owin.Security.Infrastructure;

namespace Jalnotec.IdentityServer.AspNetIdentity
{
    public static class IdentityCookieProvider
    {
        public static string GetAuthenticationCookie(string userName, string[] roles)
        {
            var genericPrincipal = new GenericPrincipal(new GenericIdentity(userName), roles);

            // Replaces the request's user with a principal holding only the given name and roles;
            // the ticket below comes from the sign-in grant, not from this principal.
            HttpContext.Current.User = genericPrincipal;

            var context = HttpContext.Current.GetOwinContext();

            var securityHelper = new SecurityHelper(context);

            // A sign-in for this authentication type must already have happened in the request,
            // because its identity and properties are read below.
            var signIn = securityHelper.LookupSignIn(SecurityOptions.CookieOptions.AuthenticationType);

            // **note** need to duplicate some of the code here from the cookie authentication middleware
            var options = new CookieOptions
            {
                Domain = SecurityOptions.CookieOptions.CookieDomain,
                HttpOnly = SecurityOptions.CookieOptions.CookieHttpOnly,
                Path = SecurityOptions.CookieOptions.CookiePath ?? "/"
            };

            // SameAsRequest marks the cookie secure only when the request came over HTTPS;
            // otherwise only Always turns it on.
            if (SecurityOptions.CookieOptions.CookieSecure == CookieSecureOption.SameAsRequest)
            {
                options.Secure = context.Request.IsSecure;
            }
            else
            {
                options.Secure = SecurityOptions.CookieOptions.CookieSecure == CookieSecureOption.Always;
            }

            var signInContext = new CookieResponseSignInContext(
                context,
                SecurityOptions.CookieOptions,
                SecurityOptions.CookieOptions.AuthenticationType,
                signIn.Identity,
                signIn.Properties,
                options);

            var issuedUtc = signInContext.Properties.IssuedUtc;
            var expiresUtc = signInContext.Properties.ExpiresUtc;

            // Missing times get defaults: with no times set and an ExpireTimeSpan of 14 days,
            // IssuedUtc becomes the clock's now and ExpiresUtc becomes now plus 14 days.
            if (issuedUtc == null)
            {
                issuedUtc = SecurityOptions.CookieOptions.SystemClock.UtcNow;
                signInContext.Properties.IssuedUtc = issuedUtc;
            }

            if (expiresUtc == null)
            {
                signInContext.Properties.ExpiresUtc = issuedUtc.Value.Add(SecurityOptions.CookieOptions.ExpireTimeSpan);
            }

            // The hook runs after the defaults are set, so it sees them and may change the
            // identity, properties or cookie options.
            SecurityOptions.CookieOptions.Provider.ResponseSignIn(signInContext);

            // Only persistent tickets get an explicit cookie expiry, and the others stay session
            // cookies; the fallback applies if the hook cleared ExpiresUtc.
            if (signInContext.Properties.IsPersistent)
            {
                var expiresValue = signInContext.Properties.ExpiresUtc ?? issuedUtc.Value.Add(SecurityOptions.CookieOptions.ExpireTimeSpan);
                signInContext.CookieOptions.Expires = expiresValue.ToUniversalTime().DateTime;
            }

            var ticket = new AuthenticationTicket(signInContext.Identity, signInContext.Properties);
            // The protected ticket is returned as the cookie value, and nothing is written to the
            // response here.
            return SecurityOptions.CookieOptions.TicketDataFormat.Protect(ticket);
        }
    }
}
