// Stand-in for Katana's OpenID Connect middleware (assembly Microsoft.Owin.Security.OpenIdConnect, not
// served), built over Katana's authentication middleware. A challenge for its type sends the browser to
// the provider's authorization endpoint (read from the provider's discovery document at Authority), with
// the challenge's properties, protected by the machine key, as the state. The provider's answer, posted
// to RedirectUri, is checked: a refusal answers 403 with the provider's error; an identity token (or a
// code, redeemed at the token endpoint) signed with the client secret (HS256), for this client, from
// the provider's issuer, in date and with the request's nonce, becomes an identity of
// SignInAsAuthenticationType that is signed in, and the browser goes back to the challenge's
// RedirectUri. The notifications run as Katana's do.
using System;
using System.Collections.Generic;
using System.IdentityModel.Tokens.Jwt;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Security.Claims;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using System.Web;
using System.Web.Security;
using Microsoft.IdentityModel.Protocols;
using Microsoft.IdentityModel.Tokens;
using Microsoft.Owin;
using Microsoft.Owin.Security;
using Microsoft.Owin.Security.Notifications;
using Microsoft.Owin.Security.OpenIdConnect;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Microsoft.Owin.Security.Infrastructure;
using Owin;

namespace Microsoft.Owin.Security.OpenIdConnect
{
    public static class OpenIdConnectAuthenticationDefaults
    {
        public const string AuthenticationType = "OpenIdConnect";
    }

    /// <summary>
    /// This stub has only these two notifications. Katana's also offers MessageReceived,
    /// SecurityTokenReceived, AuthorizationCodeReceived and AuthenticationFailed, among others.
    /// </summary>
    public class OpenIdConnectAuthenticationNotifications
    {
        public Func<RedirectToIdentityProviderNotification<OpenIdConnectMessage, OpenIdConnectAuthenticationOptions>, Task> RedirectToIdentityProvider { get; set; } = notification => Task.FromResult(0);

        public Func<SecurityTokenValidatedNotification<OpenIdConnectMessage, OpenIdConnectAuthenticationOptions>, Task> SecurityTokenValidated { get; set; } = notification => Task.FromResult(0);
    }

    public class OpenIdConnectAuthenticationOptions : AuthenticationOptions
    {
        public OpenIdConnectAuthenticationOptions()
            : this(OpenIdConnectAuthenticationDefaults.AuthenticationType)
        {
        }

        public OpenIdConnectAuthenticationOptions(string authenticationType)
            : base(authenticationType)
        {
            this.Caption = authenticationType;
        }

        public string Caption
        {
            get => this.Description.Caption;
            set => this.Description.Caption = value;
        }

        public string Authority { get; set; }

        public string ClientId { get; set; }

        public string ClientSecret { get; set; }

        public string RedirectUri { get; set; }

        public string ResponseType { get; set; } = "code id_token";

        public string Scope { get; set; } = "openid profile";

        public string SignInAsAuthenticationType { get; set; }

        public OpenIdConnectProtocolValidator ProtocolValidator { get; set; } = new OpenIdConnectProtocolValidator();

        public OpenIdConnectAuthenticationNotifications Notifications { get; set; } = new OpenIdConnectAuthenticationNotifications();

        /// <summary>The provider's discovery document, read once.</summary>
        internal JObject Configuration { get; set; }
    }

    public class OpenIdConnectAuthenticationMiddleware : AuthenticationMiddleware<OpenIdConnectAuthenticationOptions>
    {
        /// <summary>
        /// The app argument is ignored here. Katana's middleware fills an empty
        /// SignInAsAuthenticationType from the app's default sign-in type, whereas in this stub an
        /// unset one makes the identity take this middleware's own type.
        /// </summary>
        public OpenIdConnectAuthenticationMiddleware(OwinMiddleware next, IAppBuilder app, OpenIdConnectAuthenticationOptions options)
            : base(next, options)
        {
        }

        protected override AuthenticationHandler<OpenIdConnectAuthenticationOptions> CreateHandler() => new OpenIdConnectAuthenticationHandler();
    }

    public class OpenIdConnectAuthenticationHandler : AuthenticationHandler<OpenIdConnectAuthenticationOptions>
    {
        private const string StatePrefix = "OpenIdConnect.AuthenticationProperties=";
        private const string NonceKey = "OpenIdConnect.Nonce";

        private static readonly HttpClient Http = new HttpClient();

        private OpenIdConnectAuthenticationOptions options => this.Options;

        /// <summary>Passive: the identity comes only from the provider's answer.</summary>
        protected override Task<AuthenticationTicket> AuthenticateCoreAsync() => Task.FromResult<AuthenticationTicket>(null);

        /// <summary>
        /// The posted answer is read here rather than in AuthenticateCoreAsync, which always gives
        /// null in this stub. In Katana that method reads the answer, so AuthenticateAsync for this
        /// type yields its ticket there but nothing here.
        /// </summary>
        public override async Task<bool> InvokeAsync()
        {
            return this.IsAnswer(this.Context.Environment) && await this.HandleAnswerAsync(this.Context.Environment);
        }

        protected override async Task ApplyResponseChallengeAsync()
        {
            var challenge = this.Response.StatusCode == 401 ? this.Helper.LookupChallenge(this.Options.AuthenticationType, this.Options.AuthenticationMode) : null;
            if (challenge != null)
            {
                await this.ChallengeAsync(this.Context.Environment, challenge.Properties ?? new AuthenticationProperties());
            }
        }

        private bool IsAnswer(IDictionary<string, object> environment)
        {
            var headers = (IDictionary<string, string[]>)environment["owin.RequestHeaders"];
            var path = (environment["owin.RequestPathBase"] as string) + (environment["owin.RequestPath"] as string);
            return "POST".Equals(environment["owin.RequestMethod"] as string, StringComparison.OrdinalIgnoreCase)
                   && headers.TryGetValue("Content-Type", out var contentType) && contentType.FirstOrDefault()?.StartsWith("application/x-www-form-urlencoded", StringComparison.OrdinalIgnoreCase) == true
                   && this.options.RedirectUri != null && new Uri(this.options.RedirectUri).AbsolutePath.Equals(path, StringComparison.OrdinalIgnoreCase);
        }

        private async Task ChallengeAsync(IDictionary<string, object> environment, AuthenticationProperties properties)
        {
            var configuration = await this.GetConfigurationAsync();
            var message = new OpenIdConnectMessage
            {
                IssuerAddress = (string)configuration["authorization_endpoint"],
                ClientId = this.options.ClientId,
                RedirectUri = this.options.RedirectUri,
                ResponseType = this.options.ResponseType,
                ResponseMode = "form_post",
                Scope = this.options.Scope
            };
            if (this.options.ProtocolValidator.RequireNonce)
            {
                message.Nonce = Guid.NewGuid().ToString("N");
                // The nonce rides inside the protected state here, while Katana keeps it in a
                // separate nonce cookie.
                properties.Dictionary[NonceKey] = message.Nonce;
            }

            var notification = new RedirectToIdentityProviderNotification<OpenIdConnectMessage, OpenIdConnectAuthenticationOptions>(this.Context, this.options) { ProtocolMessage = message };
            await this.options.Notifications.RedirectToIdentityProvider(notification);
            if (notification.HandledResponse)
            {
                return;
            }

            message.State = StatePrefix + this.Protect(properties);
            Redirect(environment, message.CreateAuthenticationRequestUrl());
        }

        /// <summary>Handles the provider's answer to a request of this middleware; false when the state is another's.</summary>
        private async Task<bool> HandleAnswerAsync(IDictionary<string, object> environment)
        {
            string body;
            var stream = (Stream)environment["owin.RequestBody"];
            using (var reader = new StreamReader(stream, Encoding.UTF8, false, 1024, true))
            {
                body = await reader.ReadToEndAsync();
            }

            if (stream.CanSeek)
            {
                stream.Position = 0;
            }

            var form = HttpUtility.ParseQueryString(body);
            var message = new OpenIdConnectMessage(form.AllKeys.Where(k => k != null).Select(k => new KeyValuePair<string, string>(k, form[k])));
            var properties = message.State != null && message.State.StartsWith(StatePrefix, StringComparison.Ordinal) ? this.Unprotect(message.State.Substring(StatePrefix.Length)) : null;
            if (properties == null)
            {
                return false;
            }

            if (message.Error != null)
            {
                // A refusal becomes a 403 page here. Katana instead raises an
                // OpenIdConnectProtocolException, passes it to AuthenticationFailed and rethrows
                // it when that notification leaves it unhandled.
                await Answer(environment, 403, "The identity provider refused the sign-in: " + message.Error + (message.ErrorDescription != null ? " (" + message.ErrorDescription + ")" : string.Empty));
                return true;
            }

            var configuration = await this.GetConfigurationAsync();
            var idToken = message.IdToken ?? (message.Code != null ? await this.RedeemCodeAsync(configuration, message.Code) : null);
            var identity = idToken == null ? null : this.Validate(idToken, configuration, properties);
            if (identity == null)
            {
                await Answer(environment, 403, "The identity token is missing or not valid.");
                return true;
            }

            properties.Dictionary.Remove(NonceKey);
            var context = this.Context;
            var notification = new SecurityTokenValidatedNotification<OpenIdConnectMessage, OpenIdConnectAuthenticationOptions>(context, this.options)
            {
                AuthenticationTicket = new AuthenticationTicket(identity, properties),
                ProtocolMessage = message
            };
            await this.options.Notifications.SecurityTokenValidated(notification);
            if (notification.HandledResponse)
            {
                return true;
            }

            context.Authentication.SignIn(notification.AuthenticationTicket.Properties, notification.AuthenticationTicket.Identity);
            Redirect(environment, properties.RedirectUri ?? "/");
            return true;
        }

        private ClaimsIdentity Validate(string idToken, JObject configuration, AuthenticationProperties properties)
        {
            // In this stub only the client secret signs tokens, while Katana takes the signing
            // keys from the provider's metadata through its jwks_uri.
            var parameters = new TokenValidationParameters
            {
                ValidIssuer = (string)configuration["issuer"],
                ValidAudience = this.options.ClientId,
                IssuerSigningKey = new SymmetricSecurityKey(Encoding.UTF8.GetBytes(this.options.ClientSecret ?? string.Empty)),
                NameClaimType = "name",
                RoleClaimType = "role"
            };
            try
            {
                var handler = new JwtSecurityTokenHandler { MapInboundClaims = false };
                var principal = handler.ValidateToken(idToken, parameters, out _);
                var nonce = principal.FindFirst("nonce")?.Value;
                if (this.options.ProtocolValidator.RequireNonce && (nonce == null || !properties.Dictionary.TryGetValue(NonceKey, out var sent) || sent != nonce))
                {
                    return null;
                }

                // Claims are rebuilt from type and value alone, so their issuer is the default
                // one, unlike Katana, whose claims keep the token's issuer.
                return new ClaimsIdentity(principal.Claims.Select(c => new Claim(c.Type, c.Value)), this.options.SignInAsAuthenticationType ?? this.options.AuthenticationType, "name", "role");
            }
            catch (Exception exception) when (exception is SecurityTokenException || exception is ArgumentException)
            {
                return null;
            }
        }

        private async Task<string> RedeemCodeAsync(JObject configuration, string code)
        {
            var response = await Http.PostAsync((string)configuration["token_endpoint"], new FormUrlEncodedContent(new Dictionary<string, string>
            {
                ["grant_type"] = "authorization_code",
                ["code"] = code,
                ["redirect_uri"] = this.options.RedirectUri,
                ["client_id"] = this.options.ClientId,
                ["client_secret"] = this.options.ClientSecret ?? string.Empty
            }));
            return response.IsSuccessStatusCode ? (string)JObject.Parse(await response.Content.ReadAsStringAsync())["id_token"] : null;
        }

        private async Task<JObject> GetConfigurationAsync()
        {
            // The discovery document is read once and kept on the options for good, while Katana's
            // configuration manager refreshes it over time.
            return this.options.Configuration ?? (this.options.Configuration = JObject.Parse(await Http.GetStringAsync(this.options.Authority.TrimEnd('/') + "/.well-known/openid-configuration")));
        }

        private string Protect(AuthenticationProperties properties)
        {
            var bytes = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(properties.Dictionary));
            return HttpServerUtility.UrlTokenEncode(MachineKey.Protect(bytes, this.Purposes()));
        }

        private AuthenticationProperties Unprotect(string value)
        {
            try
            {
                var bytes = MachineKey.Unprotect(HttpServerUtility.UrlTokenDecode(value) ?? new byte[0], this.Purposes());
                return new AuthenticationProperties(JsonConvert.DeserializeObject<Dictionary<string, string>>(Encoding.UTF8.GetString(bytes)));
            }
            catch (Exception exception) when (exception is CryptographicException || exception is FormatException || exception is JsonException)
            {
                return null;
            }
        }

        private string[] Purposes() => new[] { "Microsoft.Owin.Security.OpenIdConnect", this.options.AuthenticationType };

        private static void Redirect(IDictionary<string, object> environment, string location)
        {
            environment["owin.ResponseStatusCode"] = 302;
            ((IDictionary<string, string[]>)environment["owin.ResponseHeaders"])["Location"] = new[] { location };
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

namespace Owin
{
    public static class OpenIdConnectAuthenticationExtensions
    {
        public static IAppBuilder UseOpenIdConnectAuthentication(this IAppBuilder app, OpenIdConnectAuthenticationOptions options)
        {
            // Katana's extension also marks the authenticate pipeline stage, while this stub only
            // registers the middleware.
            return app.Use(typeof(OpenIdConnectAuthenticationMiddleware), app, options);
        }
    }
}
