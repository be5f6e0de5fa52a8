using Jalnotec.Core.Interfaces.Dependency;
using Microsoft.IdentityModel.Protocols;
using Microsoft.Owin.Security.Notifications;
using Microsoft.Owin.Security.OpenIdConnect;

namespace Jalnotec.IdentityServer.Interfaces
{
    /// <summary>Runs on each sign-in request that goes out to an OpenID Connect provider.</summary>
    public interface IInjectOidcRedirectParameters : IExtension
    {
        void Execute(RedirectToIdentityProviderNotification<OpenIdConnectMessage, OpenIdConnectAuthenticationOptions> context);
    }
}
