// Stand-in for the token server IdentityServer3 (assembly IdentityServer3): the token endpoint
// (connect/token) for the resource-owner password and client-credentials grants, which checks the
// client's secret and, for the password grant, the user through the program's user service.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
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
using Newtonsoft.Json;

namespace IdentityServer3.Core.Endpoints
{
    public class TokenResponse
    {
        public TokenResponse(int statusCode, object body)
        {
            this.StatusCode = statusCode;
            this.Json = JsonConvert.SerializeObject(body);
        }

        public int StatusCode { get; }

        public string Json { get; }
    }

    public class TokenEndpoint
    {
        private readonly IdentityServerOptions options;

        public TokenEndpoint(IdentityServerOptions options)
        {
            this.options = options;
        }

        /// <summary>Answers a token request: 200 with the access token, else 400 or 401 with an OAuth error.</summary>
        public async Task<TokenResponse> ProcessAsync(NameValueCollection form, string authorizationHeader)
        {
            var clientId = form["client_id"];
            var clientSecret = form["client_secret"];
            if (authorizationHeader != null && authorizationHeader.StartsWith("Basic ", StringComparison.OrdinalIgnoreCase))
            {
                var pair = Encoding.UTF8.GetString(Convert.FromBase64String(authorizationHeader.Substring(6).Trim())).Split(new[] { ':' }, 2);
                clientId = Uri.UnescapeDataString(pair[0]);
                clientSecret = pair.Length > 1 ? Uri.UnescapeDataString(pair[1]) : null;
            }

            var client = this.options.Factory.Clients.FirstOrDefault(c => c.Enabled && c.ClientId == clientId);
            // Only the SHA-256 form of the secret is compared, and secret expiry is never checked;
            // IdentityServer3 also accepts secrets stored as SHA-512 and skips expired ones.
            if (client == null || string.IsNullOrEmpty(clientSecret) || client.ClientSecrets.All(s => s.Value != clientSecret.Sha256()))
            {
                return Error(401, "invalid_client");
            }

            var grantType = form["grant_type"];
            if (grantType != "password" && grantType != "client_credentials")
            {
                // Only these two grants are served here, so authorization_code and refresh_token
                // requests get unsupported_grant_type, and offline_access never yields a refresh
                // token, unlike IdentityServer3.
                return Error(400, "unsupported_grant_type");
            }

            if ((grantType == "password" && client.Flow != Flows.ResourceOwner) || (grantType == "client_credentials" && client.Flow != Flows.ClientCredentials))
            {
                return Error(400, "unauthorized_client");
            }

            var scopes = (form["scope"] ?? string.Empty).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).ToList();
            var known = this.options.Factory.Scopes.Where(s => s.Enabled).Select(s => s.Name);
            if (scopes.Count == 0 || scopes.Any(s => !client.AllowedScopes.Contains(s) || !known.Contains(s)))
            {
                return Error(400, "invalid_scope");
            }

            var claims = new List<Claim>();
            if (grantType == "password")
            {
                var userService = this.options.Factory.Resolve<IUserService>();
                var context = new LocalAuthenticationContext { UserName = form["username"], Password = form["password"], SignInMessage = new SignInMessage { ClientId = client.ClientId } };
                await userService.AuthenticateLocalAsync(context);
                if (context.AuthenticateResult == null || context.AuthenticateResult.IsError)
                {
                    return Error(400, "invalid_grant", context.AuthenticateResult?.ErrorMessage);
                }

                var subject = context.AuthenticateResult.User;
                var claimTypes = this.options.Factory.Scopes.Where(s => scopes.Contains(s.Name)).SelectMany(s => s.Claims).Select(c => c.Name).Distinct().ToList();
                var profile = new ProfileDataRequestContext { Subject = subject, Client = client, RequestedClaimTypes = claimTypes };
                await userService.GetProfileDataAsync(profile);
                claims.Add(subject.FindFirst("sub"));
                // auth_time is set to the moment of this request.
                claims.Add(new Claim("auth_time", DateTimeOffset.UtcNow.ToUnixTimeSeconds().ToString(), ClaimValueTypes.Integer64));
                claims.Add(subject.FindFirst("idp"));
                claims.Add(subject.FindFirst("amr"));
                claims.AddRange(profile.IssuedClaims.Where(c => claimTypes.Contains(c.Type)));
            }

            var lifetime = client.AccessTokenLifetime;
            var token = AccessTokens.Write(this.options.IssuerUri, client.ClientId, scopes, claims, lifetime, this.options.SigningCertificate);
            return new TokenResponse(200, new Dictionary<string, object> { ["access_token"] = token, ["expires_in"] = lifetime, ["token_type"] = "Bearer" });
        }

        /// <summary>The OWIN form of the endpoint: reads the form body of a POST and writes the JSON answer.</summary>
        public async Task InvokeAsync(IDictionary<string, object> environment)
        {
            TokenResponse response;
            if (!"POST".Equals(environment["owin.RequestMethod"] as string, StringComparison.OrdinalIgnoreCase))
            {
                response = new TokenResponse(405, new { error = "invalid_request" });
            }
            else
            {
                string body;
                using (var reader = new StreamReader((Stream)environment["owin.RequestBody"], Encoding.UTF8, false, 1024, true))
                {
                    body = await reader.ReadToEndAsync();
                }

                var headers = (IDictionary<string, string[]>)environment["owin.RequestHeaders"];
                headers.TryGetValue("Authorization", out var authorization);
                response = await this.ProcessAsync(HttpUtility.ParseQueryString(body), authorization?.FirstOrDefault());
            }

            var responseHeaders = (IDictionary<string, string[]>)environment["owin.ResponseHeaders"];
            responseHeaders["Content-Type"] = new[] { "application/json" };
            responseHeaders["Cache-Control"] = new[] { "no-store" };
            environment["owin.ResponseStatusCode"] = response.StatusCode;
            var bytes = Encoding.UTF8.GetBytes(response.Json);
            await ((Stream)environment["owin.ResponseBody"]).WriteAsync(bytes, 0, bytes.Length);
        }

        private static TokenResponse Error(int statusCode, string error, string description = null)
        {
            var body = new Dictionary<string, object> { ["error"] = error };
            if (description != null)
            {
                body["error_description"] = description;
            }

            return new TokenResponse(statusCode, body);
        }
    }
}
