using Jalnotec.Core.Interfaces.Dependency;
using Microsoft.IdentityModel.Protocols;
using Microsoft.Owin.Security.Notifications;
using Microsoft.Owin.Security.OpenIdConnect;

namespace Jalnotec.IdentityServer.Interfaces
{
    /// <summary>Runs on each identity token an OpenID Connect provider hands back, once it is validated.</summary>
    public interface IInjectOidcSecurityTokenValidated : IExtension
    {
        void Execute(SecurityTokenValidatedNotification<OpenIdConnectMessage, OpenIdConnectAuthenticationOptions> context);
    }
}
