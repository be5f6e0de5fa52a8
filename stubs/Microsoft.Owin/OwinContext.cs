// Stand-in for Katana's Microsoft.Owin (assembly Microsoft.Owin, whose package needs the unserved Owin):
// the request's OWIN context over the environment dictionary, and its authentication manager, which
// reads and sets the request's user and signs identities in and out through the cookie options that
// the cookie middleware registered for this request.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Claims;
using System.Threading;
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
    public class AuthenticationProperties
    {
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
    }

    public interface IAuthenticationManager
    {
        ClaimsPrincipal User { get; set; }

        void SignIn(params ClaimsIdentity[] identities);

        void SignIn(AuthenticationProperties properties, params ClaimsIdentity[] identities);

        void SignOut(params string[] authenticationTypes);
    }

    public class AuthenticationManager : IAuthenticationManager
    {
        public const string WritersKey = "security.CookieWriters";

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

        private IEnumerable<IAuthenticationCookieWriter> Writers()
        {
            return this.environment.TryGetValue(WritersKey, out var writers) ? (IEnumerable<IAuthenticationCookieWriter>)writers : Enumerable.Empty<IAuthenticationCookieWriter>();
        }
    }
}
