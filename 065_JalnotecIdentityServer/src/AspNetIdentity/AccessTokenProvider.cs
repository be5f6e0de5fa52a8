/*
 * Issues JWT access tokens for a principal through the shared token factory. It also checks
 * incoming tokens against the configured issuer URI and a certificate key. Validation never
 * throws: any rejection becomes false.
 */
using System;
using System.IdentityModel.Tokens.Jwt;
using System.Security.Principal;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Security;
using Jalnotec.IdentityServer.Options;
using IdentityModel;
using Microsoft.IdentityModel.Tokens;

namespace Jalnotec.IdentityServer.AspNetIdentity
{
    public class AccessTokenProvider : IAccessTokenProvider, IDependency
    {
        public string GetAccessToken(IPrincipal user)
        {
            // Issued tokens use "braretia" and "iscapi". Validation below checks the issuer and the
            // issuer-plus-"/resources" audience, not these values.
            return Factory.GetJsonWebToken(user, SecurityOptions.IssuerUri, "braretia", "iscapi");
        }

        public bool ValidateAccessToken(string token)
        {
            var tokenHandler = new JwtSecurityTokenHandler();
            SecurityToken validatedToken;
            // Audience example: with IssuerUri "X", the expected audience is "X/resources". The
            // signing key is rebuilt from Certificate.Get() on every call.
            var validationParameters = new TokenValidationParameters
                                       {
                                           ValidateIssuerSigningKey = true,
                                           ValidateIssuer = true,
                                           ValidIssuer = SecurityOptions.IssuerUri,
                                           ValidAudience = $"{SecurityOptions.IssuerUri + "/"}resources",
                                           IssuerSigningKey = new X509SecurityKey(Certificate.Get())
                                       };
            // ValidateToken throws for a bad signature, issuer or audience, a malformed string, or
            // a lifetime failure. All of these return false here instead of reaching the caller.
            try
            {
                tokenHandler.ValidateToken(token, validationParameters, out validatedToken);
            }
            catch (Exception)
            {
                return false;
            }

            // The out parameter is assigned only when ValidateToken succeeds.
            return validatedToken != null;
        }
    }
}
