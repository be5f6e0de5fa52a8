/*
 * Implements the security-token-validated hook; Execute receives the OpenID Connect validation
 * notification but leaves the validated ticket and message as they are.
 */
using Jalnotec.IdentityServer.Interfaces;
using Microsoft.IdentityModel.Protocols;
using Microsoft.Owin.Security.Notifications;
using Microsoft.Owin.Security.OpenIdConnect;

namespace Jalnotec.IdentityServer.Handlers
{
    internal class InjectOidcSecurityTokenValidated : IInjectOidcSecurityTokenValidated
    {
        public void Execute(SecurityTokenValidatedNotification<OpenIdConnectMessage, OpenIdConnectAuthenticationOptions> context)
        {

        }
    }
}
