using System;
using System.Collections.Generic;
using System.Net.Http;
using Jalnotec.Common.Helpers;
using Jalnotec.Integration.Enums;
using Jalnotec.WIS.Broker.WebIntegrationService;
using Newtonsoft.Json.Linq;

namespace Jalnotec.WIS.Broker.Providers
{
    /// <summary>
    /// Gets an API connection's access token from its token endpoint (the connection's
    /// DataSource): client credentials (LogOn and the decrypted Password as client id and secret)
    /// for an ApiClientCredentialsEndpoint connection; for an ApiRopcEndpoint connection the
    /// resource owner's LogOn and Password, signed in with the client named by Client and
    /// SystemId (its secret); Language, when set, is the scope asked for.
    /// </summary>
    public class OAuthTokenProvider
    {
        private static readonly HttpClient HttpClient = new HttpClient();

        public virtual string GetAccessToken(IntegrationConnection integrationConnection)
        {
            if (string.IsNullOrWhiteSpace(integrationConnection.DataSource))
            {
                throw new ArgumentException($"The connection {integrationConnection.Name} has no token endpoint (DataSource).");
            }

            var password = EncryptionHelper.DecryptAes(integrationConnection.Password);
            var form = new Dictionary<string, string>();
            if (integrationConnection.TypeName == IntegrationConnectionType.ApiRopcEndpoint.ToString())
            {
                form["grant_type"] = "password";
                form["username"] = integrationConnection.LogOn;
                form["password"] = password;
                form["client_id"] = integrationConnection.Client;
                form["client_secret"] = integrationConnection.SystemId;
            }
            else
            {
                form["grant_type"] = "client_credentials";
                form["client_id"] = integrationConnection.LogOn;
                form["client_secret"] = password;
            }

            if (!string.IsNullOrWhiteSpace(integrationConnection.Language))
            {
                form["scope"] = integrationConnection.Language;
            }

            using (var response = HttpClient.PostAsync(integrationConnection.DataSource, new FormUrlEncodedContent(form)).GetAwaiter().GetResult())
            {
                var body = response.Content.ReadAsStringAsync().GetAwaiter().GetResult();
                if (!response.IsSuccessStatusCode)
                {
                    throw new Exception($"Unable to get an access token from {integrationConnection.DataSource}. Status Code: {response.StatusCode}. {body}");
                }

                return (string)JObject.Parse(body)["access_token"];
            }
        }
    }
}
