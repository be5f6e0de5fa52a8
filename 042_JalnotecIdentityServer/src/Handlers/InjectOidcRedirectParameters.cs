/*
 * Implements the redirect-to-identity-provider hook; Execute receives the OpenID Connect redirect
 * notification but changes neither the outgoing message nor its options.
 */
using Jalnotec.IdentityServer.Interfaces;
using Microsoft.IdentityModel.Protocols;
using Microsoft.Owin.Security.Notifications;
using Microsoft.Owin.Security.OpenIdConnect;

namespace Jalnotec.IdentityServer.Handlers
{
    internal class InjectOidcRedirectParameters : IInjectOidcRedirectParameters
    {
        public void Execute(RedirectToIdentityProviderNotification<OpenIdConnectMessage, OpenIdConnectAuthenticationOptions> context)
        {

        }
    }
}
