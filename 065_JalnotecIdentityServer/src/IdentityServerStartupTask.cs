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
using Jalnotec.Common.Dependencies;
using Jalnotec.IdentityServer.AspNetIdentity;
using Jalnotec.IdentityServer.Interfaces;
using Jalnotec.IdentityServer.Startup;
using Jalnotec.IdentityServer.Options;
using Owin;

namespace Jalnotec.IdentityServer
{
    /// <summary>
    /// Starts the token server at the address of the IdentityServerUrl setting, with the program's
    /// clients, scopes, user service and signing certificate, and checks the bearer token of each
    /// request for the storefront and admin APIs. Its clients are SsoClientRepository's, which the admin changes. Each request gets its own identity context, user
    /// manager and sign-in manager, and runs as the user its sign-in cookie names. The token server
    /// signs in through the outside identity providers that ConfigureIdentityServer adds.
    /// </summary>
    [BootStrapperOrder(5)]
    public class IdentityServerStartupTask : IStartupTask
    {
        public void Run(IAppBuilder app, HttpConfiguration config)
        {
            var identityServerUrl = IdentityServerUrlProvider.GetIdentityServerUrl();
            SecurityOptions.IssuerUri = identityServerUrl;

            var factory = new IdentityServerServiceFactory().UseInMemoryClients(SsoClientRepository.TokenServerClients()).UseInMemoryScopes(Scopes.Get());
            factory.ConfigureUserService(ConnectionStringProvider.Current.ConnectionStringName);
            DependencyLocator.Current.GetInstance<IInjectOidcFactoryStartup>().Execute(factory);
            var certificate = Certificate.Get();

            // The per-request identity objects and the sign-in cookie come first, so that the token
            // server's own pages (the external sign-in's callback) have them too.
            app.CreatePerOwinContext(IdentityDbContext.Create);
            app.CreatePerOwinContext<IdentityUserManager>((options, context) => new IdentityUserManager(new IdentityUserStore(context.Get<IdentityDbContext>())));
            app.CreatePerOwinContext<IdentitySignInManager>(IdentitySignInManager.Create);
            app.UseCookieAuthentication(new CookieAuthenticationOptions { AuthenticationType = "ApplicationCookie" });
            app.Map(new Uri(identityServerUrl).AbsolutePath, identityServer => identityServer.UseIdentityServer(new IdentityServerOptions
            {
                SiteName = "Jalnotec Commerce",
                IssuerUri = identityServerUrl,
                SigningCertificate = certificate,
                Factory = factory,
                RequireSsl = SecurityOptions.RequireSsl,
                AuthenticationOptions = new AuthenticationOptions { IdentityProviders = ConfigureIdentityServer.IdentityProviders }
            }));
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
