/*
 * OAuth client-credentials body for Paystand's token endpoint, sent as grant_type, client_id,
 * client_secret and scope.
 */
using Newtonsoft.Json;

namespace Jalnotec.PaymentGateway.Paystand.Dto
{
    public class TokenRequest
    {
        [JsonProperty("grant_type")]
        public string GrantType { get; set; }

        [JsonProperty("client_id")]
        public string ClientId { get; set; }

        [JsonProperty("client_secret")]
        public string ClientSecret { get; set; }

        public string Scope { get; set; }
    }
}
