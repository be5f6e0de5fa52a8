// Stand-in for the token server IdentityServer3 and its token validation (assemblies IdentityServer3,
// IdentityServer3.AccessTokenValidation): the OWIN middleware that serves the token and authorization
// endpoints under the path it is mapped to, and the one that checks a request's bearer token and
// makes its subject the request's user.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Web;
using IdentityServer3.AccessTokenValidation;
using IdentityServer3.Core.Configuration;
using IdentityServer3.Core.Endpoints;
using IdentityServer3.Core.Services.Default;
using Microsoft.Owin.Extensions;
using Microsoft.Owin.Security;
using Microsoft.Owin.Security.Cookies;
using AppFunc = System.Func<System.Collections.Generic.IDictionary<string, object>, System.Threading.Tasks.Task>;

namespace IdentityServer3.AccessTokenValidation
{
    public class IdentityServerBearerTokenAuthenticationOptions
    {
        public string AuthenticationType { get; set; } = "Bearer";

        public string Authority { get; set; }

        public string IssuerName { get; set; }

        public X509Certificate2 SigningCertificate { get; set; }

        public IEnumerable<string> RequiredScopes { get; set; } = Enumerable.Empty<string>();
    }
}

namespace Owin
{
    public static class IdentityServerExtensions
    {
        /// <summary>
        /// Serves connect/token and connect/authorize below the path the builder is mapped to, with the
        /// token server's session and external cookies (passive, on that path) and the outside
        /// identity providers' middleware; other requests go on.
        /// </summary>
        public static IAppBuilder UseIdentityServer(this IAppBuilder app, IdentityServerOptions options)
        {
            var path = options.IssuerUri == null ? "/" : new Uri(options.IssuerUri).AbsolutePath;
            app.UseCookieAuthentication(new CookieAuthenticationOptions { AuthenticationType = AuthorizeEndpoint.PrimaryAuthenticationType, AuthenticationMode = AuthenticationMode.Passive, CookiePath = path });
            app.UseCookieAuthentication(new CookieAuthenticationOptions { AuthenticationType = AuthorizeEndpoint.ExternalAuthenticationType, AuthenticationMode = AuthenticationMode.Passive, CookiePath = path, ExpireTimeSpan = TimeSpan.FromMinutes(10) });
            options.AuthenticationOptions?.IdentityProviders?.Invoke(app, AuthorizeEndpoint.ExternalAuthenticationType);
            var endpoint = new TokenEndpoint(options);
            var authorize = new AuthorizeEndpoint(options);
            return app.Use(new Func<AppFunc, AppFunc>(next => environment =>
                "/connect/token".Equals(environment["owin.RequestPath"] as string, StringComparison.OrdinalIgnoreCase)
                    ? endpoint.InvokeAsync(environment)
                    : "/connect/authorize".Equals(environment["owin.RequestPath"] as string, StringComparison.OrdinalIgnoreCase)
                        ? authorize.InvokeAsync(environment)
                        : next(environment)));
        }

        /// <summary>
        /// A request with "Authorization: Bearer token", where the token is in date, was signed by the
        /// certificate for the issuer and carries one of the required scopes, runs as the token's
        /// subject; any other request stays anonymous.
        /// </summary>
        public static IAppBuilder UseIdentityServerBearerTokenAuthentication(this IAppBuilder app, IdentityServerBearerTokenAuthenticationOptions options)
        {
            app.Use(new Func<AppFunc, AppFunc>(next => environment =>
            {
                var headers = (IDictionary<string, string[]>)environment["owin.RequestHeaders"];
                var authorization = headers.TryGetValue("Authorization", out var values) ? values.FirstOrDefault() : null;
                if (authorization != null && authorization.StartsWith("Bearer ", StringComparison.OrdinalIgnoreCase))
                {
                    var principal = AccessTokens.Validate(authorization.Substring(7).Trim(), options.IssuerName ?? options.Authority, options.SigningCertificate, options.AuthenticationType);
                    if (principal != null && (!options.RequiredScopes.Any() || principal.FindAll("scope").Any(c => options.RequiredScopes.Contains(c.Value))))
                    {
                        environment["server.User"] = principal;
                        if (environment.TryGetValue("System.Web.HttpContextBase", out var httpContext))
                        {
                            ((HttpContextBase)httpContext).User = principal;
                        }

                        Thread.CurrentPrincipal = principal;
                    }
                }

                return next(environment);
            }));

            // As the cookie middleware, it runs at the request's authentication.
            return app.UseStageMarker(PipelineStage.Authenticate);
        }
    }
}
