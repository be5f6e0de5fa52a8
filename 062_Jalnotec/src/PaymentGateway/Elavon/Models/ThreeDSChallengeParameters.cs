/*
 * Holds the challengeWindowSize string for ThreeDSAuthTransaction's challengeParameters object.
 */
namespace Jalnotec.PaymentGateway.Elavon.Models
{
    using Newtonsoft.Json;

    public class ThreeDSChallengeParameters
    {
        [JsonProperty(PropertyName = "challengeWindowSize")]
        public string ChallengeWindowSize { get; set; }
    }
}
