// Stand-in for the token server IdentityServer3 (assembly IdentityServer3): the authorization endpoint
// (connect/authorize) of the implicit flow, for sign-in through an outside identity provider only (the
// stand-in has no sign-in page). A request naming a provider (acr_values "idp:<type>") that has no
// session of the token server is challenged to that provider's middleware, which comes back here
// with the outside identity in the external cookie; the user service maps it to its user, which
// becomes the session (cookie "idsrv": its claims, name, provider), and the browser goes to the client's redirect URI with an
// identity token and an access token in the fragment, signed by the token server's certificate.
using System;
using System.Collections.Generic;
using System.IdentityModel.Tokens.Jwt;
using System.IO;
using System.Linq;
using System.Security.Claims;
using System.Text;
using System.Threading.Tasks;
using System.Web;
using IdentityServer3.Core.Configuration;
using IdentityServer3.Core.Models;
using IdentityServer3.Core.Services;
using IdentityServer3.Core.Services.Default;
using Microsoft.IdentityModel.Tokens;
using Microsoft.Owin;
using Microsoft.Owin.Security;

namespace IdentityServer3.Core.Endpoints
{
    public class AuthorizeEndpoint
    {
        public const string PrimaryAuthenticationType = "idsrv";

        public const string ExternalAuthenticationType = "idsrv.external";

        private readonly IdentityServerOptions options;

        public AuthorizeEndpoint(IdentityServerOptions options)
        {
            this.options = options;
        }

        public async Task InvokeAsync(IDictionary<string, object> environment)
        {
            var query = HttpUtility.ParseQueryString(environment["owin.RequestQueryString"] as string ?? string.Empty);
            var client = this.options.Factory.Clients.FirstOrDefault(c => c.Enabled && c.ClientId == query["client_id"]);
            var redirectUri = query["redirect_uri"];
            var scopes = (query["scope"] ?? string.Empty).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            // A bad client, redirect URI or scope always gets a plain-text 400 here;
            // IdentityServer3 shows its error page, and once the redirect URI is valid it sends
            // most errors back to the client as an error parameter.
            if (client == null || client.Flow != Flows.Implicit || redirectUri == null || !client.RedirectUris.Contains(redirectUri) || scopes.Except(client.AllowedScopes).Any())
            {
                await Answer(environment, 400, "The client, its redirect URI or its scopes are not known to the token server.");
                return;
            }

            var acrValues = (query["acr_values"] ?? string.Empty).Split(' ');
            var idp = acrValues.FirstOrDefault(v => v.StartsWith("idp:", StringComparison.Ordinal))?.Substring(4);
            var authentication = new OwinContext(environment).Authentication;
            var session = (await authentication.AuthenticateAsync(PrimaryAuthenticationType))?.Identity;
            if (session != null && idp != null && session.FindFirst("idp")?.Value != idp)
            {
                session = null;
            }

            if (session == null)
            {
                var external = (await authentication.AuthenticateAsync(ExternalAuthenticationType))?.Identity;
                authentication.SignOut(ExternalAuthenticationType);
                if (external != null)
                {
                    var context = new ExternalAuthenticationContext
                    {
                        ExternalIdentity = new ExternalIdentity { Provider = idp, ProviderId = external.FindFirst("sub")?.Value, Claims = external.Claims.ToList() },
                        SignInMessage = new SignInMessage { ClientId = client.ClientId, AcrValues = acrValues.ToList() }
                    };
                    await this.options.Factory.Resolve<IUserService>().AuthenticateExternalAsync(context);
                    if (context.AuthenticateResult == null || context.AuthenticateResult.IsError)
                    {
                        await Answer(environment, 403, "The sign-in was refused: " + (context.AuthenticateResult?.ErrorMessage ?? "the outside identity has no user here."));
                        return;
                    }

                    session = Session((ClaimsIdentity)context.AuthenticateResult.User.Identity, idp);
                    authentication.SignIn(session);
                }
                else if (idp != null && authentication.GetAuthenticationTypes(d => d.AuthenticationType == idp).Any())
                {
                    var path = (environment["owin.RequestPathBase"] as string) + (environment["owin.RequestPath"] as string);
                    authentication.Challenge(new AuthenticationProperties { RedirectUri = path + "?" + environment["owin.RequestQueryString"] }, idp);
                    return;
                }
                else
                {
                    // IdentityServer3 would send the browser to its own login page here; this stub
                    // answers 400 instead.
                    await Answer(environment, 400, "The token server has no sign-in page: name an identity provider (acr_values idp:<type>).");
                    return;
                }
            }

            // RequireConsent is never read, so no consent page is ever shown; IdentityServer3 asks
            // the user for consent when the client requires it.
            var claims = new List<Claim> { new Claim("sub", session.FindFirst("sub").Value), new Claim("preferred_username", session.Name), new Claim("idp", session.FindFirst("idp").Value) };
            claims.AddRange(session.FindAll("role").Select(r => new Claim("role", r.Value)));
            var accessToken = AccessTokens.Write(this.options.IssuerUri, client.ClientId, scopes.Where(s => s != "openid"), claims, client.AccessTokenLifetime, this.options.SigningCertificate);
            var now = DateTime.UtcNow;
            var identityClaims = claims.ToList();
            if (query["nonce"] != null)
            {
                // A missing nonce is accepted here; IdentityServer3 refuses an implicit request
                // for an identity token that has no nonce.
                identityClaims.Add(new Claim("nonce", query["nonce"]));
            }

            // response_type is never read, so an identity token and an access token are always
            // both issued, and the identity token has no at_hash; IdentityServer3 issues only the
            // tokens that response_type asks for.
            var identityToken = new JwtSecurityTokenHandler().WriteToken(new JwtSecurityToken(
                this.options.IssuerUri, client.ClientId, identityClaims, now, now.AddSeconds(client.IdentityTokenLifetime), new SigningCredentials(new X509SecurityKey(this.options.SigningCertificate), SecurityAlgorithms.RsaSha256)));
            var fragment = HttpUtility.ParseQueryString(string.Empty);
            fragment["id_token"] = identityToken;
            fragment["access_token"] = accessToken;
            fragment["token_type"] = "Bearer";
            fragment["expires_in"] = client.AccessTokenLifetime.ToString();
            fragment["scope"] = string.Join(" ", scopes);
            if (query["state"] != null)
            {
                fragment["state"] = query["state"];
            }

            environment["owin.ResponseStatusCode"] = 302;
            ((IDictionary<string, string[]>)environment["owin.ResponseHeaders"])["Location"] = new[] { redirectUri + "#" + fragment };
        }

        /// <summary>The token server's session for the user that the user service found: its claims (subject, roles, ...), its name and the provider.</summary>
        private static ClaimsIdentity Session(ClaimsIdentity user, string idp)
        {
            var claims = user.Claims.Where(c => c.Type != "name" && c.Type != "idp" && c.Type != "amr").Select(c => new Claim(c.Type, c.Value)).ToList();
            claims.Add(new Claim(ClaimTypes.Name, user.FindFirst("name").Value));
            claims.Add(new Claim("idp", idp));
            claims.Add(new Claim("amr", "external"));
            return new ClaimsIdentity(claims, PrimaryAuthenticationType);
        }

        private static async Task Answer(IDictionary<string, object> environment, int statusCode, string text)
        {
            environment["owin.ResponseStatusCode"] = statusCode;
            ((IDictionary<string, string[]>)environment["owin.ResponseHeaders"])["Content-Type"] = new[] { "text/plain; charset=utf-8" };
            var bytes = Encoding.UTF8.GetBytes(text);
            await ((Stream)environment["owin.ResponseBody"]).WriteAsync(bytes, 0, bytes.Length);
        }
    }
}
