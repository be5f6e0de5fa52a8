// Stand-in for the token server IdentityServer3 (assembly IdentityServer3), a sign-in service that no
// registry here serves: the clients, scopes and secrets that the program configures it with.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace IdentityServer3.Core.Models
{
    public enum Flows
    {
        AuthorizationCode,
        Implicit,
        Hybrid,
        ClientCredentials,
        ResourceOwner,
        Custom
    }

    public enum AccessTokenType
    {
        Jwt,
        Reference
    }

    public enum TokenUsage
    {
        ReUse,
        OneTimeOnly
    }

    public enum TokenExpiration
    {
        Sliding,
        Absolute
    }

    public enum ScopeType
    {
        Identity,
        Resource
    }

    public class Secret
    {
        public Secret(string value)
        {
            this.Value = value;
        }

        public string Value { get; set; }
    }

    public class Client
    {
        public bool Enabled { get; set; } = true;

        public string ClientId { get; set; }

        public string ClientName { get; set; }

        public List<Secret> ClientSecrets { get; set; } = new List<Secret>();

        /// <summary>
        /// With no initializer, Flow defaults to AuthorizationCode in this stub, unlike
        /// IdentityServer3, whose client defaults to Implicit.
        /// </summary>
        public Flows Flow { get; set; }

        public bool RequireConsent { get; set; } = true;

        public AccessTokenType AccessTokenType { get; set; }

        public int AccessTokenLifetime { get; set; } = 3600;

        public int IdentityTokenLifetime { get; set; } = 300;

        public int AuthorizationCodeLifetime { get; set; } = 300;

        public int AbsoluteRefreshTokenLifetime { get; set; } = 2592000;

        public int SlidingRefreshTokenLifetime { get; set; } = 1296000;

        /// <summary>
        /// These two default to ReUse and Sliding here, the first enum values, while
        /// IdentityServer3's client defaults to OneTimeOnly and Absolute.
        /// </summary>
        public TokenUsage RefreshTokenUsage { get; set; }

        public TokenExpiration RefreshTokenExpiration { get; set; }

        public List<string> AllowedScopes { get; set; } = new List<string>();

        public List<string> RedirectUris { get; set; } = new List<string>();
    }

    public class ScopeClaim
    {
        public ScopeClaim(string name, bool alwaysInclude = false)
        {
            this.Name = name;
            this.AlwaysIncludeInIdToken = alwaysInclude;
        }

        public string Name { get; set; }

        public bool AlwaysIncludeInIdToken { get; set; }
    }

    public class Scope
    {
        public bool Enabled { get; set; } = true;

        public string Name { get; set; }

        public string Description { get; set; }

        public ScopeType Type { get; set; }

        public List<ScopeClaim> Claims { get; set; } = new List<ScopeClaim>();
    }

    public static class StandardScopes
    {
        public static Scope OpenId => new Scope { Name = "openid", Type = ScopeType.Identity, Claims = new List<ScopeClaim> { new ScopeClaim("sub", true) } };

        /// <summary>
        /// The profile scope here carries only two claims; IdentityServer3's standard profile scope
        /// also lists given_name, family_name, picture, locale and the other OpenID Connect profile
        /// claims.
        /// </summary>
        public static Scope Profile => new Scope { Name = "profile", Type = ScopeType.Identity, Claims = new List<ScopeClaim> { new ScopeClaim("name"), new ScopeClaim("preferred_username") } };

        public static Scope Email => new Scope { Name = "email", Type = ScopeType.Identity, Claims = new List<ScopeClaim> { new ScopeClaim("email") } };

        public static Scope Roles => new Scope { Name = "roles", Type = ScopeType.Identity, Claims = new List<ScopeClaim> { new ScopeClaim("role") } };

        public static Scope OfflineAccess => new Scope { Name = "offline_access", Type = ScopeType.Resource };

        public static IEnumerable<Scope> All => new[] { OpenId, Profile, Email, Roles };
    }

    public static class HashExtensions
    {
        /// <summary>The base64 SHA-256 of the text, as client secrets are stored and compared.</summary>
        public static string Sha256(this string input)
        {
            if (string.IsNullOrEmpty(input))
            {
                return string.Empty;
            }

            using (var sha = SHA256.Create())
            {
                return Convert.ToBase64String(sha.ComputeHash(Encoding.UTF8.GetBytes(input)));
            }
        }
    }
}
