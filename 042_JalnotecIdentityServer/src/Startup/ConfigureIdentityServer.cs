/*
 * Runs once at start-up. IdentityProviders reads every website without change tracking, skips
 * websites whose SSO settings are off, and calls AddOpenIdConnect for each trimmed domain.
 * AddOpenIdConnect builds the options, records them in a shared static dictionary and registers
 * the middleware. Both dictionaries are static and safe to read from any thread.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Threading.Tasks;
using Jalnotec.Common.Dependencies;
using Jalnotec.Core.Extensions;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Security;
using Jalnotec.Core.SystemSetting;
using Jalnotec.Data.Entities;
using Jalnotec.IdentityServer.Interfaces;
using Jalnotec.IdentityServer.SystemSettings;
using Microsoft.Owin.Security;
using Microsoft.Owin.Security.OpenIdConnect;
using Microsoft.Owin.Security.WsFederation;
using Owin;

namespace Jalnotec.IdentityServer.Startup
{
    /// <summary>
    /// The token server's outside identity providers, added to its pipeline at its start: the
    /// authentication options of the injected IInjectAuthenticationOptions, and, for each website whose
    /// OpenID Connect settings are enabled, one OpenID Connect middleware for each of its domains on the
    /// storefront (answering at identity/externalcallback) and on the console
    /// (identity/adminexternalcallback) where the settings use it there. The options stay listed here
    /// for ExternalProviderController's sign-in links.
    /// </summary>
    public static class ConfigureIdentityServer
    {
        /// <summary>
        /// Keyed by authentication type. IdentityProviders clears it before refilling it.
        /// </summary>
        public static readonly ConcurrentDictionary<string, OpenIdConnectAuthenticationOptions> OpenIdConnectAuthenticationOptions = new ConcurrentDictionary<string, OpenIdConnectAuthenticationOptions>();

        /// <summary>
        /// IdentityProviders never touches this dictionary, including its Clear call.
        /// </summary>
        public static readonly ConcurrentDictionary<string, WsFederationAuthenticationOptions> WsFederationAuthenticationOptions = new ConcurrentDictionary<string, WsFederationAuthenticationOptions>();

        public static void IdentityProviders(IAppBuilder app, string signInAsType)
        {
            DependencyLocator.Current.GetInstance<IInjectAuthenticationOptions>().InjectOption(app);

            // The site's own domain answers on the token server's port.
            var identityServerUri = new Uri(IdentityServerUrlProvider.GetIdentityServerUrl());
            var websites = DependencyLocator.Current.GetInstance<IUnitOfWorkFactory>().GetUnitOfWork().GetRepository<Website>().GetTableAsNoTracking().ToList();
            OpenIdConnectAuthenticationOptions.Clear();
            foreach (var website in websites)
            {
                var settings = SettingsGroupProvider.Current.Get<OpenIdConnectSsoSettings>(website.Id);
                if (!settings.Enabled)
                {
                    continue;
                }

                // DomainName may list several comma-separated domains. For example, "a.com,
                // b.com," yields a.com and b.com, with empty entries dropped and spaces trimmed.
                foreach (var domain in website.DomainName.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(d => d.Trim()))
                {
                    var authority = domain.EqualsIgnoreCase(identityServerUri.Host) ? identityServerUri.Authority : domain;
                    var identityUrl = identityServerUri.Scheme + "://" + authority + identityServerUri.AbsolutePath.TrimEnd('/');
                    if (settings.UseOnStorefront)
                    {
                        AddOpenIdConnect(app, signInAsType, settings, authority, identityUrl + "/externalcallback");
                    }

                    if (settings.UseOnConsole)
                    {
                        AddOpenIdConnect(app, signInAsType, settings, authority, identityUrl + "/adminexternalcallback");
                    }
                }
            }
        }

        private static void AddOpenIdConnect(IAppBuilder app, string signInAsType, OpenIdConnectSsoSettings settings, string authority, string redirectUri)
        {
            // The authentication type joins the settings' type, the authority and the redirect's
            // last path segment. For example, a.com with .../externalcallback ends in
            // .a.com.externalcallback, so the storefront and console options for one domain get
            // distinct keys.
            var options = new OpenIdConnectAuthenticationOptions(OpenIdConnectSsoSettings.AuthenticationType + "." + authority + "." + redirectUri.Substring(redirectUri.LastIndexOf('/') + 1))
            {
                Caption = settings.Caption,
                ClientId = settings.ClientId,
                ClientSecret = settings.ClientSecret,
                Authority = settings.Authority,
                RedirectUri = redirectUri,
                ResponseType = settings.UseAuthorizationCodeFlow ? "code" : "code id_token",
                Scope = "openid profile email",
                SignInAsAuthenticationType = signInAsType,
                AuthenticationMode = AuthenticationMode.Passive,
                ProtocolValidator = { RequireNonce = settings.RequireNonce },
                Notifications = new OpenIdConnectAuthenticationNotifications
                {
                    RedirectToIdentityProvider = notification =>
                    {
                        // The handler is resolved on each notification, not once at start-up.
                        DependencyLocator.Current.GetInstance<IInjectOidcRedirectParameters>().Execute(notification);
                        return Task.FromResult(0);
                    },
                    SecurityTokenValidated = notification =>
                    {
                        DependencyLocator.Current.GetInstance<IInjectOidcSecurityTokenValidated>().Execute(notification);
                        return Task.FromResult(0);
                    }
                }
            };
            // The indexer overwrites, so if two websites list the same domain, the dictionary
            // keeps the last website's options while both middlewares stay registered.
            OpenIdConnectAuthenticationOptions[options.AuthenticationType] = options;
            app.UseOpenIdConnectAuthentication(options);
        }
    }
}
