/*
 * Extends ThreeDSTransaction, so its JSON carries messageId and the client protocol versions
 * alongside aReq and challengeParameters.
 */
namespace Jalnotec.PaymentGateway.Elavon.Models
{
    using Newtonsoft.Json;

    public class ThreeDSAuthTransaction : ThreeDSTransaction
    {
        [JsonProperty(PropertyName = "aReq")]
        public ThreeDSAReq AReq { get; set; }

        [JsonProperty(PropertyName = "challengeParameters")]
        public ThreeDSChallengeParameters ChallengeParameters { get; set; }
    }
}
