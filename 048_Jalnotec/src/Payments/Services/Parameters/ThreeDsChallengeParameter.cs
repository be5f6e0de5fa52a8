using Newtonsoft.Json;

namespace Jalnotec.Payments.Services.Parameters
{
    /// <summary>
    /// FreedomPay 3-D Secure 2 parameters.
    /// </summary>
    /// <example>
    /// AddPaymentTransactionParameter.ThreeDs.Challenge contains a serialized version of this object.
    /// </example>
    public class ThreeDsChallengeParameter
    {
        /// <summary>
        /// Serialized as "cres" to match the 3-D Secure challenge response field name.
        /// </summary>
        [JsonProperty(PropertyName = "cres")]
        public string Cres { get; set; } // If this is present, the challenge flow has been initiated by a call to FreedomPayRequest.
        
        public string MessageId { get; set; }
    }
}
