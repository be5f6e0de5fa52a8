// Stand-in for Katana's cookie authentication (assembly Microsoft.Owin.Security.Cookies, not served):
// a signed-in identity goes out as a cookie holding its claims, protected by the machine key, and a
// request that brings the cookie back, in date, runs as that identity.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Claims;
using System.Web;
using System.Web.Security;
using Microsoft.Owin;
using Microsoft.Owin.Security;
using Microsoft.Owin.Security.Cookies;
using AppFunc = System.Func<System.Collections.Generic.IDictionary<string, object>, System.Threading.Tasks.Task>;

namespace Microsoft.Owin.Security.Cookies
{
    public enum CookieSecureOption
    {
        SameAsRequest,
        Never,
        Always
    }

    public class CookieAuthenticationOptions
    {
        public string AuthenticationType { get; set; } = "Cookies";

        /// <summary>Passive: the cookie is written and read on demand, and makes no request's user.</summary>
        public AuthenticationMode AuthenticationMode { get; set; }

        public string CookieName { get; set; }

        public string CookieDomain { get; set; }

        public string CookiePath { get; set; } = "/";

        public bool CookieHttpOnly { get; set; } = true;

        public CookieSecureOption CookieSecure { get; set; }

        public TimeSpan ExpireTimeSpan { get; set; } = TimeSpan.FromDays(14);
    }

    public class CookieAuthenticationHandler : IAuthenticationCookieWriter
    {
        private readonly CookieAuthenticationOptions options;

        public CookieAuthenticationHandler(CookieAuthenticationOptions options)
        {
            this.options = options;
        }

        public string AuthenticationType => this.options.AuthenticationType;

        private string CookieName => this.options.CookieName ?? ".AspNet." + this.options.AuthenticationType;

        public void SignIn(IDictionary<string, object> environment, AuthenticationTicket ticket)
        {
            var issued = ticket.Properties.IssuedUtc ?? DateTimeOffset.UtcNow;
            var expires = ticket.Properties.ExpiresUtc ?? issued.Add(this.options.ExpireTimeSpan);
            var cookie = this.NewCookie(environment, this.Protect(ticket.Identity, expires));
            if (ticket.Properties.IsPersistent)
            {
                cookie.Expires = expires.UtcDateTime;
            }

            Response(environment)?.Cookies.Set(cookie);
        }

        public void SignOut(IDictionary<string, object> environment)
        {
            var cookie = this.NewCookie(environment, string.Empty);
            cookie.Expires = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            Response(environment)?.Cookies.Set(cookie);
        }

        /// <summary>The identity the request's cookie holds, when it is whole and in date; else null.</summary>
        public ClaimsIdentity Authenticate(IDictionary<string, object> environment)
        {
            var headers = (IDictionary<string, string[]>)environment["owin.RequestHeaders"];
            var value = headers.TryGetValue("Cookie", out var cookies)
                            ? cookies.SelectMany(c => c.Split(';')).Select(c => c.Trim().Split(new[] { '=' }, 2)).FirstOrDefault(c => c.Length == 2 && c[0] == this.CookieName)?[1]
                            : null;
            if (string.IsNullOrEmpty(value))
            {
                return null;
            }

            try
            {
                var bytes = MachineKey.Unprotect(HttpServerUtility.UrlTokenDecode(value) ?? new byte[0], this.Purposes());
                using (var reader = new BinaryReader(new MemoryStream(bytes)))
                {
                    if (new DateTimeOffset(reader.ReadInt64(), TimeSpan.Zero) < DateTimeOffset.UtcNow)
                    {
                        return null;
                    }

                    var identity = new ClaimsIdentity(this.AuthenticationType, reader.ReadString(), reader.ReadString());
                    for (var count = reader.ReadInt32(); count > 0; count--)
                    {
                        identity.AddClaim(new Claim(reader.ReadString(), reader.ReadString()));
                    }

                    return identity;
                }
            }
            catch (Exception exception) when (exception is System.Security.Cryptography.CryptographicException || exception is IOException || exception is FormatException)
            {
                return null;
            }
        }

        private string Protect(ClaimsIdentity identity, DateTimeOffset expires)
        {
            var stream = new MemoryStream();
            using (var writer = new BinaryWriter(stream))
            {
                writer.Write(expires.UtcTicks);
                writer.Write(identity.NameClaimType);
                writer.Write(identity.RoleClaimType);
                writer.Write(identity.Claims.Count());
                foreach (var claim in identity.Claims)
                {
                    writer.Write(claim.Type);
                    writer.Write(claim.Value);
                }
            }

            return HttpServerUtility.UrlTokenEncode(MachineKey.Protect(stream.ToArray(), this.Purposes()));
        }

        private string[] Purposes() => new[] { "Microsoft.Owin.Security.Cookies", this.AuthenticationType };

        private HttpCookie NewCookie(IDictionary<string, object> environment, string value)
        {
            var secure = this.options.CookieSecure == CookieSecureOption.Always
                         || (this.options.CookieSecure == CookieSecureOption.SameAsRequest && "https".Equals(environment["owin.RequestScheme"] as string, StringComparison.OrdinalIgnoreCase));
            return new HttpCookie(this.CookieName, value) { Path = this.options.CookiePath ?? "/", Domain = this.options.CookieDomain, HttpOnly = this.options.CookieHttpOnly, Secure = secure };
        }

        private static HttpResponseBase Response(IDictionary<string, object> environment)
        {
            return environment.TryGetValue("System.Web.HttpContextBase", out var httpContext) ? ((HttpContextBase)httpContext).Response : null;
        }
    }
}

namespace Owin
{
    public static class CookieAuthenticationExtensions
    {
        /// <summary>Each request runs as the identity its cookie holds, and may sign in or out through this cookie.</summary>
        public static IAppBuilder UseCookieAuthentication(this IAppBuilder app, CookieAuthenticationOptions options)
        {
            var handler = new CookieAuthenticationHandler(options);
            return app.Use(new Func<AppFunc, AppFunc>(next => environment =>
            {
                var writers = environment.TryGetValue(AuthenticationManager.WritersKey, out var registered) ? (List<IAuthenticationCookieWriter>)registered : new List<IAuthenticationCookieWriter>();
                writers.Add(handler);
                environment[AuthenticationManager.WritersKey] = writers;
                var identity = options.AuthenticationMode == AuthenticationMode.Active ? handler.Authenticate(environment) : null;
                if (identity != null)
                {
                    new OwinContext(environment).Authentication.User = new ClaimsPrincipal(identity);
                }

                return next(environment);
            }));
        }
    }
}
