using System;
using System.Web.Http;
using IdentityServer3.AccessTokenValidation;
using IdentityServer3.Core.Configuration;
using Microsoft.AspNet.Identity.Owin;
using Microsoft.Owin.Security.Cookies;
using Jalnotec.Core.BootStrapper;
using Jalnotec.Core.Interfaces.BootStrapper;
using Jalnotec.Core.Interfaces.Providers;
using Jalnotec.Core.Security;
using Jalnotec.IdentityServer.AspNetIdentity;
using Jalnotec.IdentityServer.Options;
using Owin;

namespace Jalnotec.IdentityServer
{
    /// <summary>
    /// Starts the token server at the address of the IdentityServerUrl setting, with the program's
    /// clients, scopes, user service and signing certificate, and checks the bearer token of each
    /// request for the storefront and admin APIs. Each request gets its own identity context, user
    /// manager and sign-in manager, and runs as the user its sign-in cookie names.
    /// </summary>
    [BootStrapperOrder(5)]
    public class IdentityServerStartupTask : IStartupTask
    {
        public void Run(IAppBuilder app, HttpConfiguration config)
        {
            var identityServerUrl = IdentityServerUrlProvider.GetIdentityServerUrl();
            SecurityOptions.IssuerUri = identityServerUrl;

            var factory = new IdentityServerServiceFactory().UseInMemoryClients(Clients.Get()).UseInMemoryScopes(Scopes.Get());
            factory.ConfigureUserService(ConnectionStringProvider.Current.ConnectionStringName);
            var certificate = Certificate.Get();

            app.Map(new Uri(identityServerUrl).AbsolutePath, identityServer => identityServer.UseIdentityServer(new IdentityServerOptions
            {
                SiteName = "Jalnotec Commerce",
                IssuerUri = identityServerUrl,
                SigningCertificate = certificate,
                Factory = factory,
                RequireSsl = SecurityOptions.RequireSsl
            }));
            app.CreatePerOwinContext(IdentityDbContext.Create);
            app.CreatePerOwinContext<IdentityUserManager>((options, context) => new IdentityUserManager(new IdentityUserStore(context.Get<IdentityDbContext>())));
            app.CreatePerOwinContext<IdentitySignInManager>(IdentitySignInManager.Create);
            app.UseCookieAuthentication(new CookieAuthenticationOptions { AuthenticationType = "ApplicationCookie" });
            app.UseIdentityServerBearerTokenAuthentication(new IdentityServerBearerTokenAuthenticationOptions
            {
                Authority = identityServerUrl,
                IssuerName = identityServerUrl,
                SigningCertificate = certificate,
                RequiredScopes = new[] { SecurityOptions.Scope, SecurityOptions.AdminScope }
            });
        }
    }
}
