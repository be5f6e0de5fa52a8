// Stand-in for Katana's Microsoft.Owin (assembly Microsoft.Owin, whose package needs the unserved Owin):
// the request's OWIN context over the environment dictionary, and its authentication manager, which
// reads and sets the request's user, signs identities in and out through the cookie options that
// the cookie middleware registered for this request, reads such a cookie back, lists the
// authentication types that middleware described for this request, and leaves a challenge for the
// middleware of the type it names (assembly Microsoft.Owin.Security: its types and notifications).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Claims;
using System.Threading;
using System.Threading.Tasks;
using System.Web;
using Microsoft.Owin.Security;

namespace Microsoft.Owin
{
    public interface IOwinRequest
    {
        bool IsSecure { get; }
    }

    public interface IOwinContext
    {
        IDictionary<string, object> Environment { get; }

        IOwinRequest Request { get; }

        IAuthenticationManager Authentication { get; }

        T Get<T>(string key);

        IOwinContext Set<T>(string key, T value);
    }

    public class OwinContext : IOwinContext, IOwinRequest
    {
        public OwinContext(IDictionary<string, object> environment)
        {
            this.Environment = environment;
            this.Authentication = new AuthenticationManager(environment);
        }

        public IDictionary<string, object> Environment { get; }

        public IOwinRequest Request => this;

        public IAuthenticationManager Authentication { get; }

        public bool IsSecure => "https".Equals(this.Environment["owin.RequestScheme"] as string, StringComparison.OrdinalIgnoreCase);

        public T Get<T>(string key) => this.Environment.TryGetValue(key, out var value) ? (T)value : default(T);

        public IOwinContext Set<T>(string key, T value)
        {
            this.Environment[key] = value;
            return this;
        }
    }
}

namespace Microsoft.Owin.Security
{
    public enum AuthenticationMode
    {
        Active,
        Passive
    }

    public class AuthenticationDescription
    {
        public string AuthenticationType { get; set; }

        public string Caption { get; set; }
    }

    public class AuthenticateResult
    {
        public AuthenticateResult(ClaimsIdentity identity, AuthenticationProperties properties, AuthenticationDescription description)
        {
            this.Identity = identity;
            this.Properties = properties;
            this.Description = description;
        }

        public ClaimsIdentity Identity { get; }

        public AuthenticationProperties Properties { get; }

        public AuthenticationDescription Description { get; }
    }

    public class AuthenticationProperties
    {
        public AuthenticationProperties()
            : this(new Dictionary<string, string>())
        {
        }

        public AuthenticationProperties(IDictionary<string, string> dictionary)
        {
            this.Dictionary = dictionary;
        }

        public IDictionary<string, string> Dictionary { get; }

        public string RedirectUri
        {
            get => this.Dictionary.TryGetValue(".redirect", out var value) ? value : null;
            set => this.Dictionary[".redirect"] = value;
        }

        public bool IsPersistent { get; set; }

        public DateTimeOffset? IssuedUtc { get; set; }

        public DateTimeOffset? ExpiresUtc { get; set; }
    }

    public class AuthenticationTicket
    {
        public AuthenticationTicket(ClaimsIdentity identity, AuthenticationProperties properties)
        {
            this.Identity = identity;
            this.Properties = properties ?? new AuthenticationProperties();
        }

        public ClaimsIdentity Identity { get; }

        public AuthenticationProperties Properties { get; }
    }

    /// <summary>Writes and clears the cookie of one authentication type; the cookie middleware registers it per request.</summary>
    public interface IAuthenticationCookieWriter
    {
        string AuthenticationType { get; }

        void SignIn(IDictionary<string, object> environment, AuthenticationTicket ticket);

        void SignOut(IDictionary<string, object> environment);

        /// <summary>The identity the request's cookie of this type holds, or null.</summary>
        ClaimsIdentity Authenticate(IDictionary<string, object> environment);
    }

    public interface IAuthenticationManager
    {
        ClaimsPrincipal User { get; set; }

        void SignIn(params ClaimsIdentity[] identities);

        void SignIn(AuthenticationProperties properties, params ClaimsIdentity[] identities);

        void SignOut(params string[] authenticationTypes);

        Task<AuthenticateResult> AuthenticateAsync(string authenticationType);

        IEnumerable<AuthenticationDescription> GetAuthenticationTypes(Func<AuthenticationDescription, bool> predicate);

        void Challenge(AuthenticationProperties properties, params string[] authenticationTypes);
    }

    public class AuthenticationManager : IAuthenticationManager
    {
        public const string WritersKey = "security.CookieWriters";

        public const string DescriptionsKey = "security.Descriptions";

        public const string ChallengeKey = "security.Challenge";

        private readonly IDictionary<string, object> environment;

        public AuthenticationManager(IDictionary<string, object> environment)
        {
            this.environment = environment;
        }

        /// <summary>The request's user; setting it sets HttpContext.User too.</summary>
        public ClaimsPrincipal User
        {
            get => this.environment.TryGetValue("server.User", out var user) ? user as ClaimsPrincipal : null;
            set
            {
                this.environment["server.User"] = value;
                if (this.environment.TryGetValue("System.Web.HttpContextBase", out var httpContext))
                {
                    ((HttpContextBase)httpContext).User = value;
                }

                Thread.CurrentPrincipal = value;
            }
        }

        public void SignIn(params ClaimsIdentity[] identities) => this.SignIn(new AuthenticationProperties(), identities);

        /// <summary>Each identity gets the cookie of its authentication type, and becomes the request's user.</summary>
        public void SignIn(AuthenticationProperties properties, params ClaimsIdentity[] identities)
        {
            foreach (var identity in identities)
            {
                this.Writers().FirstOrDefault(w => w.AuthenticationType == identity.AuthenticationType)?.SignIn(this.environment, new AuthenticationTicket(identity, properties));
            }

            this.User = new ClaimsPrincipal(identities);
        }

        public void SignOut(params string[] authenticationTypes)
        {
            foreach (var writer in this.Writers().Where(w => authenticationTypes.Length == 0 || authenticationTypes.Contains(w.AuthenticationType)))
            {
                writer.SignOut(this.environment);
            }

            this.User = new ClaimsPrincipal(new ClaimsIdentity());
        }

        /// <summary>The identity of the request's cookie of that type (null when there is none), as a passive cookie is read.</summary>
        public Task<AuthenticateResult> AuthenticateAsync(string authenticationType)
        {
            var identity = this.Writers().FirstOrDefault(w => w.AuthenticationType == authenticationType)?.Authenticate(this.environment);
            return Task.FromResult(identity == null ? null : new AuthenticateResult(identity, new AuthenticationProperties(), new AuthenticationDescription { AuthenticationType = authenticationType }));
        }

        public IEnumerable<AuthenticationDescription> GetAuthenticationTypes(Func<AuthenticationDescription, bool> predicate)
        {
            var descriptions = this.environment.TryGetValue(DescriptionsKey, out var registered) ? (IEnumerable<AuthenticationDescription>)registered : Enumerable.Empty<AuthenticationDescription>();
            return descriptions.Where(predicate).ToList();
        }

        /// <summary>Answers 401 and leaves the challenge for the middleware of the named type, which turns it into its redirect.</summary>
        public void Challenge(AuthenticationProperties properties, params string[] authenticationTypes)
        {
            this.environment["owin.ResponseStatusCode"] = 401;
            this.environment[ChallengeKey] = Tuple.Create(authenticationTypes, properties ?? new AuthenticationProperties());
        }

        /// <summary>Lists a middleware's type for this request, as Katana's middleware describe themselves.</summary>
        public static void Describe(IDictionary<string, object> environment, AuthenticationDescription description)
        {
            var descriptions = environment.TryGetValue(DescriptionsKey, out var registered) ? (List<AuthenticationDescription>)registered : new List<AuthenticationDescription>();
            descriptions.Add(description);
            environment[DescriptionsKey] = descriptions;
        }

        private IEnumerable<IAuthenticationCookieWriter> Writers()
        {
            return this.environment.TryGetValue(WritersKey, out var writers) ? (IEnumerable<IAuthenticationCookieWriter>)writers : Enumerable.Empty<IAuthenticationCookieWriter>();
        }
    }
}

namespace Microsoft.Owin.Security.Notifications
{
    public class BaseNotification<TOptions>
    {
        public BaseNotification(IOwinContext context, TOptions options)
        {
            this.OwinContext = context;
            this.Options = options;
        }

        public IOwinContext OwinContext { get; }

        public TOptions Options { get; }

        public bool HandledResponse { get; private set; }

        /// <summary>The middleware does no more with this request: the notification has answered it.</summary>
        public void HandleResponse() => this.HandledResponse = true;
    }

    public class RedirectToIdentityProviderNotification<TMessage, TOptions> : BaseNotification<TOptions>
    {
        public RedirectToIdentityProviderNotification(IOwinContext context, TOptions options)
            : base(context, options)
        {
        }

        public TMessage ProtocolMessage { get; set; }
    }

    public class SecurityTokenValidatedNotification<TMessage, TOptions> : BaseNotification<TOptions>
    {
        public SecurityTokenValidatedNotification(IOwinContext context, TOptions options)
            : base(context, options)
        {
        }

        public AuthenticationTicket AuthenticationTicket { get; set; }

        public TMessage ProtocolMessage { get; set; }
    }
}
