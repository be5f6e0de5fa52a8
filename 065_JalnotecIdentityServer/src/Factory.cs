/*
 * Writes access tokens from an already signed-in principal with a fixed one-hour lifetime. The
 * subject is taken from sub, else the name identifier claim, else the identity name. Roles from
 * either role claim type are merged without duplicates. GetAdminJsonWebToken takes the same path
 * with the admin client id and scope.
 */
using System.Collections.Generic;
using System.Linq;
using System.Security.Claims;
using System.Security.Principal;
using IdentityServer3.Core.Services.Default;
using Jalnotec.IdentityServer.Options;

namespace Jalnotec.IdentityServer
{
    /// <summary>
    /// Issues access tokens in the token server's form for a principal the program has already
    /// signed in, signed with the token server's certificate.
    /// </summary>
    public static class Factory
    {
        /// <summary>
        /// 3600 seconds, so every token this class writes lasts one hour.
        /// </summary>
        private const int LifetimeSeconds = 3600;

        public static string GetJsonWebToken(IPrincipal user, string issuer, string clientId, string scope)
        {
            // A principal that is not a ClaimsPrincipal is wrapped so that its identity's claims
            // can be read the same way.
            var userClaims = (user as ClaimsPrincipal ?? new ClaimsPrincipal(user.Identity)).Claims.ToList();
            var name = user.Identity.Name;
            var subject = userClaims.FirstOrDefault(c => c.Type == "sub") ?? userClaims.FirstOrDefault(c => c.Type == ClaimTypes.NameIdentifier);
            var claims = new List<Claim> { new Claim("sub", subject?.Value ?? name), new Claim("preferred_username", name) };
            // A role present under both role and ClaimTypes.Role, e.g. Admin under each, yields a
            // single role claim.
            claims.AddRange(userClaims.Where(c => c.Type == "role" || c.Type == ClaimTypes.Role).Select(c => c.Value).Distinct().Select(r => new Claim("role", r)));
            return AccessTokens.Write(issuer, clientId, new[] { scope }, claims, LifetimeSeconds, Certificate.Get());
        }

        public static string GetAdminJsonWebToken(IPrincipal user, string issuer)
        {
            return GetJsonWebToken(user, issuer, SecurityOptions.AdminClientId, SecurityOptions.AdminScope);
        }
    }
}
