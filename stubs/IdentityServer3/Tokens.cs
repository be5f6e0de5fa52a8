// Stand-in for the token server IdentityServer3 (assembly IdentityServer3): it writes the signed JWT
// access tokens that the token endpoint hands out, and checks the tokens that requests carry.
using System;
using System.Collections.Generic;
using System.IdentityModel.Tokens.Jwt;
using System.Linq;
using System.Security.Claims;
using System.Security.Cryptography.X509Certificates;
using Microsoft.IdentityModel.Tokens;

namespace IdentityServer3.Core.Services.Default
{
    public static class AccessTokens
    {
        /// <summary>
        /// A JWT for the issuer, with audience issuer + "/resources", the client, its scopes and the
        /// subject's claims, signed RS256 with the certificate's private key.
        /// </summary>
        public static string Write(string issuer, string clientId, IEnumerable<string> scopes, IEnumerable<Claim> claims, int lifetimeSeconds, X509Certificate2 certificate)
        {
            var payloadClaims = new List<Claim> { new Claim("client_id", clientId) };
            payloadClaims.AddRange(scopes.Select(s => new Claim("scope", s)));
            payloadClaims.AddRange(claims);
            var now = DateTime.UtcNow;
            var token = new JwtSecurityToken(
                issuer,
                issuer.TrimEnd('/') + "/resources",
                payloadClaims,
                now,
                now.AddSeconds(lifetimeSeconds),
                new SigningCredentials(new X509SecurityKey(certificate), SecurityAlgorithms.RsaSha256));
            return new JwtSecurityTokenHandler().WriteToken(token);
        }

        /// <summary>The token's principal when the certificate signed it for this issuer and it is in date; else null.</summary>
        public static ClaimsPrincipal Validate(string token, string issuer, X509Certificate2 certificate, string authenticationType)
        {
            var handler = new JwtSecurityTokenHandler();
            handler.InboundClaimTypeMap.Clear();
            var parameters = new TokenValidationParameters
            {
                ValidIssuer = issuer,
                ValidAudience = issuer.TrimEnd('/') + "/resources",
                IssuerSigningKey = new X509SecurityKey(certificate),
                ValidateIssuerSigningKey = true,
                NameClaimType = "preferred_username",
                RoleClaimType = "role",
                AuthenticationType = authenticationType,
                ClockSkew = TimeSpan.FromMinutes(1)
            };
            try
            {
                // The subject and its identity provider stand also as the name identifier and identity
                // provider claims that MVC's anti-forgery token reads, as on a cookie's identity.
                var principal = handler.ValidateToken(token, parameters, out _);
                var identity = (ClaimsIdentity)principal.Identity;
                if (identity.FindFirst("sub") != null)
                {
                    identity.AddClaim(new Claim(ClaimTypes.NameIdentifier, identity.FindFirst("sub").Value));
                    identity.AddClaim(new Claim("http://schemas.microsoft.com/accesscontrolservice/2010/07/claims/identityprovider", identity.FindFirst("idp")?.Value ?? "idsrv"));
                }

                return principal;
            }
            catch (Exception exception) when (exception is ArgumentException || exception is SecurityTokenException)
            {
                return null;
            }
        }
    }
}
