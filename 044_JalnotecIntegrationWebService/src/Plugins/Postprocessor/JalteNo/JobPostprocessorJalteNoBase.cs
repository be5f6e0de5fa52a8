/*
 * Provides shared plumbing for the JalteNo postprocessors. On construction it loads the configured
 * integration connection through a unit of work, and GetToken gives subclasses a bearer token. The
 * token comes from an OAuth2 client-credentials request to the connection's DataSource,
 * authenticated with Basic credentials built from LogOn and the AES-decrypted Password. It is
 * cached under one fixed key until the expiry that the endpoint reports.
 */
namespace Jalnotec.Integration.WebService.PlugIns.Postprocessor.JalteNo
{
    using System;
    using System.Data;
    using System.Net.Http;
    using System.Net.Http.Headers;
    using System.Text;
    using Jalnotec.Common.Helpers;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Plugins.Caching;
    using Jalnotec.Core.SystemSetting.Groups.Integration;
    using Jalnotec.Data.Entities;
    using Newtonsoft.Json;

    public class JobPostprocessorJalteNoBase
    {
        /// <summary>
        /// One fixed key, so instances given the same cache manager share a single token.
        /// </summary>
        private const string TokenCacheKey = "JalteNo_Token";

        protected readonly IUnitOfWork UnitOfWork;
        protected readonly IntegrationConnection JalteNoIntegrationConnection;
        protected readonly ICacheManager CacheManager;

        public JobPostprocessorJalteNoBase(
            IUnitOfWorkFactory unitOfWorkFactory,
            IntegrationConnectorSettings integrationConnectorSettings,
            ICacheManager cacheManager)
        {
            this.UnitOfWork = unitOfWorkFactory.GetUnitOfWork();
            // Must come after the UnitOfWork assignment, because the lookup reads this.UnitOfWork;
            // swapping the two lines would throw a NullReferenceException.
            this.JalteNoIntegrationConnection = this.GetJalteNoIntegrationConnection(integrationConnectorSettings);
            this.CacheManager = cacheManager;
        }

        private IntegrationConnection GetJalteNoIntegrationConnection(
            IntegrationConnectorSettings integrationConnectorSettings)
        {
            var connectionId = integrationConnectorSettings.JalteNoIntegrationConnectionId;
            // A blank id and an id with no matching row both throw, so the postprocessor cannot be
            // constructed without a resolvable connection.
            if (connectionId.IsBlank())
            {
                throw new ArgumentException("Jalnotec Pim Integration Connection Id is null.");
            }

            var jalteNoIntegrationConnection = this.UnitOfWork.GetRepository<IntegrationConnection>().Get(connectionId);
            if (jalteNoIntegrationConnection == null)
            {
                throw new ArgumentException("Jalnotec Pim Integration Connection is null.");
            }

            return jalteNoIntegrationConnection;
        }

        protected string GetToken()
        {
            // A cached token is returned without checking its age; freshness depends entirely on
            // the expiry passed to Add below.
            if (this.CacheManager.Contains(TokenCacheKey))
            {
                return this.CacheManager.Get<string>(TokenCacheKey);
            }

            var response = this.CallTokenEndpoint();
            // The body is parsed twice: here for access_token, and again in GetTokenExpiration for
            // expires_in.
            string accessToken = JsonConvert.DeserializeObject<dynamic>(response).access_token;
            var tokenExpiration = GetTokenExpiration(response);
            this.CacheManager.Add(TokenCacheKey, accessToken, tokenExpiration);

            return accessToken;
        }

        private string CallTokenEndpoint()
        {
            using (var client = new HttpClient())
            {
                client.BaseAddress = new Uri(this.JalteNoIntegrationConnection.DataSource);
                client.DefaultRequestHeaders.Authorization = this.GetTokenRequestAuthenticationHeader();
                var content = this.GetTokenRequestContent();
                // Blocks on the asynchronous call; non-success codes become DataException below,
                // so callers only ever receive the body of a 2xx response.
                var response = client.PostAsync("/oauth2/token", content).Result;

                if (response == null)
                {
                    throw new DataException("Error calling API. Response is null.");
                }

                if (!response.IsSuccessStatusCode)
                {
                    throw new DataException(
                        $"Error calling API. Status Code: {response.StatusCode}. Reason Phrase: {response.ReasonPhrase}.");
                }

                return response.Content.ReadAsStringAsync().Result;
            }
        }

        private AuthenticationHeaderValue GetTokenRequestAuthenticationHeader()
        {
            // Follows the HTTP Basic scheme: base64 of the UTF-8 bytes of LogOn, a colon and the
            // decrypted password.
            var decryptedPassword = EncryptionHelper.DecryptAes(this.JalteNoIntegrationConnection.Password);
            return new AuthenticationHeaderValue(
                "Basic",
                Convert.ToBase64String(
                    Encoding.UTF8.GetBytes(this.JalteNoIntegrationConnection.LogOn + ":" + decryptedPassword))
            );
        }

        private StringContent GetTokenRequestContent()
        {
            return new StringContent("grant_type=client_credentials", Encoding.UTF8, "application/x-www-form-urlencoded");
        }

        private static TimeSpan GetTokenExpiration(string response)
        {
            try
            {
                // expires_in is read as seconds, so 3600 caches the token for one hour; a missing
                // or non-integer value throws here and falls back to 300 seconds.
                int tokenExpiration = JsonConvert.DeserializeObject<dynamic>(response).expires_in;
                return TimeSpan.FromSeconds(tokenExpiration);
            }
            catch
            {
                return TimeSpan.FromSeconds(300);
            }
        }
    }
}
