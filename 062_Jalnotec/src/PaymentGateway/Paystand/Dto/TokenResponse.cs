using Newtonsoft.Json;

namespace Jalnotec.PaymentGateway.Paystand.Dto
{
    /// <summary>
    /// The answer of the OAuth token call, written from its caller (PaystandClient), in the names of
    /// the token request (TokenRequest).
    /// </summary>
    public class TokenResponse
    {
        [JsonProperty("access_token")]
        public string AccessToken { get; set; }

        [JsonProperty("token_type")]
        public string TokenType { get; set; }
    }
}
