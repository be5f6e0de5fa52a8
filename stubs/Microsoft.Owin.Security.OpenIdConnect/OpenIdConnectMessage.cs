// Stand-in for the OpenID Connect message of Katana's identity model extensions (namespace
// Microsoft.IdentityModel.Protocols of Microsoft.IdentityModel.Protocol.Extensions, not served): the
// parameters of a sign-in request or of the provider's answer, and the request's address.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.IdentityModel.Protocols
{
    public class OpenIdConnectMessage
    {
        public OpenIdConnectMessage()
        {
        }

        public OpenIdConnectMessage(IEnumerable<KeyValuePair<string, string>> parameters)
        {
            foreach (var parameter in parameters)
            {
                this.SetParameter(parameter.Key, parameter.Value);
            }
        }

        public IDictionary<string, string> Parameters { get; } = new Dictionary<string, string>(StringComparer.Ordinal);

        /// <summary>The provider's authorization endpoint.</summary>
        public string IssuerAddress { get; set; }

        public string ClientId { get => this.GetParameter("client_id"); set => this.SetParameter("client_id", value); }

        public string RedirectUri { get => this.GetParameter("redirect_uri"); set => this.SetParameter("redirect_uri", value); }

        public string ResponseType { get => this.GetParameter("response_type"); set => this.SetParameter("response_type", value); }

        public string ResponseMode { get => this.GetParameter("response_mode"); set => this.SetParameter("response_mode", value); }

        public string Scope { get => this.GetParameter("scope"); set => this.SetParameter("scope", value); }

        public string State { get => this.GetParameter("state"); set => this.SetParameter("state", value); }

        public string Nonce { get => this.GetParameter("nonce"); set => this.SetParameter("nonce", value); }

        public string Prompt { get => this.GetParameter("prompt"); set => this.SetParameter("prompt", value); }

        public string LoginHint { get => this.GetParameter("login_hint"); set => this.SetParameter("login_hint", value); }

        public string AcrValues { get => this.GetParameter("acr_values"); set => this.SetParameter("acr_values", value); }

        public string IdToken { get => this.GetParameter("id_token"); set => this.SetParameter("id_token", value); }

        public string Code { get => this.GetParameter("code"); set => this.SetParameter("code", value); }

        public string Error { get => this.GetParameter("error"); set => this.SetParameter("error", value); }

        public string ErrorDescription { get => this.GetParameter("error_description"); set => this.SetParameter("error_description", value); }

        public string GetParameter(string name) => this.Parameters.TryGetValue(name, out var value) ? value : null;

        /// <summary>Sets a parameter; null removes it.</summary>
        public void SetParameter(string name, string value)
        {
            if (value == null)
            {
                this.Parameters.Remove(name);
            }
            else
            {
                this.Parameters[name] = value;
            }
        }

        /// <summary>The authorization endpoint's address with the parameters in its query.</summary>
        public string CreateAuthenticationRequestUrl()
        {
            var query = string.Join("&", this.Parameters.Select(p => Uri.EscapeDataString(p.Key) + "=" + Uri.EscapeDataString(p.Value)));
            return this.IssuerAddress + (this.IssuerAddress.Contains("?") ? "&" : "?") + query;
        }
    }

    /// <summary>
    /// This stub carries only RequireNonce and validates nothing itself, unlike the library's
    /// validator, which also checks claims such as c_hash and at_hash and the nonce's lifetime.
    /// </summary>
    public class OpenIdConnectProtocolValidator
    {
        /// <summary>The identity token must carry the nonce that the sign-in request sent.</summary>
        public bool RequireNonce { get; set; } = true;
    }
}
