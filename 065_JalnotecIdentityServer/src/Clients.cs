/*
 * Builds the fixed list of OAuth and OpenID Connect clients that the IdentityServer3 host accepts,
 * creating a new list on every call to Get. Token lifetimes are worked out once at the top of Get,
 * in seconds, and shared by several client entries. The admin API and the commerce API each get
 * two clients: a resource owner client that posts credentials to the token endpoint, and an
 * implicit client that redirects to a callback path on the identity server's own URL. That URL is
 * read from IdentityServerUrlProvider at call time. The mobile client serves local and external
 * sign-in alone, and the spire client uses client credentials with a secret from
 * GetSpireClientSecret.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Common.Providers;
using Jalnotec.Core.Security;
using IdentityServer3.Core.Models;

namespace Jalnotec.IdentityServer
{
    /// <summary>
    /// Static holder for client definitions, so callers have no instance or state to set up, and
    /// nothing is cached between calls.
    /// </summary>
    public static class Clients
    {
        /// <summary>
        /// Each client's secret is stored as the SHA-256 hash of a plain string, made by the
        /// IdentityServer3 Sha256 extension. A caller must present the plain string, which the
        /// server hashes and compares. Changing a plain string here changes the secret every caller
        /// of that client must send.
        /// </summary>
        public static List<Client> Get()
        {
            // IdentityServer3 reads lifetimes as whole seconds, so 15 minutes becomes 900.0 and
            // Convert.ToInt32 gives 900. It is used by the braretia_admin and spire clients.
            var accessTokenLifetime = Convert.ToInt32(TimeSpan.FromMinutes(15).TotalSeconds);
            // 12 hours is 43200 seconds. The braretia_admin_ext, braretia and ext clients use it
            // for access, identity and authorization code lifetimes and for their sliding refresh
            // window.
            var accessTokenLifetimeForExternalClient = Convert.ToInt32(TimeSpan.FromHours(12).TotalSeconds);
            // 24 hours is 86400 seconds. It caps refresh tokens for the four admin and API
            // clients, however often those tokens are refreshed.
            var absoluteRefreshTokenLifetime = Convert.ToInt32(TimeSpan.FromHours(24).TotalSeconds);
            // 21 days is 1814400 seconds and is used only by the mobile client. If the app
            // refreshes at least once every 21 days, its refresh token keeps sliding forward.
            var slidingRefreshTokenLifetime = Convert.ToInt32(TimeSpan.FromDays(21).TotalSeconds);
            // 45 days is 3888000 seconds and is used only by the mobile client. Even with steady
            // refreshing, the user must sign in again 45 days after the first refresh token was
            // issued.
            var mobileAbsoluteRefreshTokenLifetime = Convert.ToInt32(TimeSpan.FromDays(45).TotalSeconds);

            // The list order has no meaning to the code shown here, but ClientId values must stay
            // unique. Four clients set OneTimeOnly refresh usage, so each refresh returns a new
            // refresh token and the old one can no longer be used. Only clients that list
            // offline_access (StandardScopes.OfflineAccess) among their scopes can get refresh
            // tokens. The two implicit clients instead return tokens to their registered redirect
            // URI.
            return new List<Client>
                       {
                           new Client
                               {
                                   // The first client is the resource owner client for the admin
                                   // API. It issues 900-second JWT access tokens and lists
                                   // offline_access. Its refresh token slides by 900 seconds on
                                   // each use but can never live past the 86400-second absolute
                                   // limit. So an idle gap longer than 15 minutes, or 24 hours in
                                   // total, ends the session.
                                   Enabled = true,
                                   ClientName = "Jalnotec Commerce Admin",
                                   ClientId = "braretia_admin",
                                   ClientSecrets = new List<Secret>
                                                       {
                                                           new Secret("<admin-client-secret>".Sha256())
                                                       },
                                   Flow = Flows.ResourceOwner,
                                   AccessTokenType = AccessTokenType.Jwt,
                                   AccessTokenLifetime = accessTokenLifetime,
                                   IdentityTokenLifetime = accessTokenLifetime,
                                   AuthorizationCodeLifetime = accessTokenLifetime,
                                   AbsoluteRefreshTokenLifetime = absoluteRefreshTokenLifetime,
                                   SlidingRefreshTokenLifetime = accessTokenLifetime,
                                   RefreshTokenUsage = TokenUsage.OneTimeOnly,
                                   RefreshTokenExpiration = TokenExpiration.Sliding,
                                   AllowedScopes = new List<string>
                                                       {
                                                           "braretia_admin_api",
                                                           StandardScopes.OfflineAccess.Name
                                                       }
                               },
                           new Client
                           {
                               Enabled = true,
                               ClientName = "Jalnotec Commerce Admin",
                               ClientId = "braretia_admin_ext",
                               ClientSecrets = new List<Secret>
                                                       {
                                                           new Secret("<admin-client-secret>".Sha256()),
                                                       },
                               RequireConsent = false,
                               Flow = Flows.Implicit,
                               AccessTokenType = AccessTokenType.Jwt,
                               AccessTokenLifetime = accessTokenLifetimeForExternalClient,
                               IdentityTokenLifetime = accessTokenLifetimeForExternalClient,
                               AuthorizationCodeLifetime = accessTokenLifetimeForExternalClient,
                               AbsoluteRefreshTokenLifetime = absoluteRefreshTokenLifetime,
                               SlidingRefreshTokenLifetime = accessTokenLifetimeForExternalClient,
                               RefreshTokenUsage = TokenUsage.OneTimeOnly,
                               RefreshTokenExpiration = TokenExpiration.Sliding,
                               AllowedScopes = new List<string>
                                                    {
                                                        "braretia_admin_api",
                                                        StandardScopes.OpenId.Name
                                                    },
                               RedirectUris = new List<string>
                                                {
                                                    $"{IdentityServerUrlProvider.GetIdentityServerUrl()}/adminexternalcallback"
                                                }
                           },
                           new Client
                               {
                                   Enabled = true,
                                   ClientName = "Jalnotec Commerce Api",
                                   ClientId = "braretia",
                                   ClientSecrets = new List<Secret>
                                                       {
                                                           new Secret("<api-client-secret>".Sha256())
                                                       },
                                   Flow = Flows.ResourceOwner,
                                   AccessTokenType = AccessTokenType.Jwt,
                                   AccessTokenLifetime = accessTokenLifetimeForExternalClient,
                                   IdentityTokenLifetime = accessTokenLifetimeForExternalClient,
                                   AuthorizationCodeLifetime = accessTokenLifetimeForExternalClient,
                                   AbsoluteRefreshTokenLifetime = absoluteRefreshTokenLifetime,
                                   SlidingRefreshTokenLifetime = accessTokenLifetimeForExternalClient,
                                   RefreshTokenUsage = TokenUsage.OneTimeOnly,
                                   RefreshTokenExpiration = TokenExpiration.Sliding,
                                   AllowedScopes = new List<string>
                                                       {
                                                           "iscapi",
                                                           StandardScopes.OfflineAccess.Name
                                                       }
                               },
                           new Client
                           {
                               Enabled = true,
                               ClientName = "Jalnotec Commerce Api",
                               ClientId = "ext",
                               ClientSecrets = new List<Secret>
                                                       {
                                                           new Secret("<api-client-secret>".Sha256()),
                                                       },
                               RequireConsent = false,
                               Flow = Flows.Implicit,
                               AccessTokenType = AccessTokenType.Jwt,
                               AccessTokenLifetime = accessTokenLifetimeForExternalClient,
                               IdentityTokenLifetime = accessTokenLifetimeForExternalClient,
                               AuthorizationCodeLifetime = accessTokenLifetimeForExternalClient,
                               AbsoluteRefreshTokenLifetime = absoluteRefreshTokenLifetime,
                               SlidingRefreshTokenLifetime = accessTokenLifetimeForExternalClient,
                               RefreshTokenUsage = TokenUsage.OneTimeOnly,
                               RefreshTokenExpiration = TokenExpiration.Sliding,
                               AllowedScopes = new List<string>
                                                    {
                                                        "iscapi",
                                                        StandardScopes.OpenId.Name
                                                    },
                               RedirectUris = new List<string>
                                                {
                                                    $"{IdentityServerUrlProvider.GetIdentityServerUrl()}/externalcallback"
                                                }
                           },
                           new Client
                               {
                                   // Note: No ExternalClient withing MobileApperances, we can use the same client for both local and external authentications
                                   ClientName = "Jalnotec Mobile Apps",
                                   ClientId = "mobile",
                                   ClientSecrets = new List<Secret>
                                                       {
                                                           new Secret("<api-client-secret>".Sha256())
                                                       },
                                   RequireConsent = false,
                                   Flow = Flows.ResourceOwner,
                                   AbsoluteRefreshTokenLifetime = mobileAbsoluteRefreshTokenLifetime,
                                   SlidingRefreshTokenLifetime = slidingRefreshTokenLifetime,
                                   RefreshTokenUsage = TokenUsage.OneTimeOnly,
                                   RefreshTokenExpiration = TokenExpiration.Sliding,
                                   AllowedScopes = new List<string>
                                                       {
                                                           "iscapi",
                                                           StandardScopes.OpenId.Name,
                                                           StandardScopes.Profile.Name,
                                                           StandardScopes.OfflineAccess.Name
                                                       },
                                   RedirectUris = new List<string>
                                                    {
                                                        "https://api.commerce.example/redirect"
                                                    }
                               },
                           new Client
                               {
                                   ClientName = "Spire",
                                   ClientId = "spire",
                                   ClientSecrets = new List<Secret>
                                                       {
                                                           new Secret(GetSpireClientSecret().Sha256())
                                                       },
                                   RequireConsent = false,
                                   Flow = Flows.ClientCredentials,
                                   AccessTokenType = AccessTokenType.Jwt,
                                   AccessTokenLifetime = accessTokenLifetime,
                                   IdentityTokenLifetime = accessTokenLifetime,
                                   RefreshTokenUsage = TokenUsage.OneTimeOnly,
                                   RefreshTokenExpiration = TokenExpiration.Sliding,
                                   AllowedScopes = new List<string>
                                                       {
                                                           "braretia_admin_api"
                                                       }
                               }
                       };
        }

        /// <summary>
        /// Reads the secret for the spire client when Get builds the list, so a changed setting
        /// takes effect the next time Get runs.
        /// </summary>
        private static string GetSpireClientSecret()
        {
            // The key must match the app setting name exactly. What a missing key yields depends
            // on AppSettingProvider.
            var setting = AppSettingProvider.Current["SpireClientSecret"];
            // When IsBlank reports the setting as blank, the built-in string is used instead. The
            // returned plain value is then hashed in Get, and the spire caller must send that same
            // plain value.
            return setting.IsBlank() ? "<spire-client-secret>" : setting;
        }
    }
}
