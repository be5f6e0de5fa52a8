/*
 * Adds the card number, the method notification URL and the BIN lookup flag to the shared
 * ThreeDSTransaction fields.
 */
namespace Jalnotec.PaymentGateway.Elavon.Models
{
    using Newtonsoft.Json;

    public class ThreeDSInfoTransaction : ThreeDSTransaction
    {
        [JsonProperty(PropertyName = "acctNumber")]
        public string AcctNumber { get; set; }

        [JsonProperty(PropertyName = "threeDSMethodNotificationURL")]
        public string ThreeDsMethodNotificationUrl { get; set; }

        [JsonProperty(PropertyName = "doBinLookup")]
        public bool DoBinLookup { get; set; }

        /// <summary>
        /// The four JsonIgnore members are never written to or read from the JSON. They only carry
        /// the order amount, currency and expiry in code, next to the serialized request.
        /// </summary>
        [JsonIgnore]
        public string OrderAmount { get; set; }

        [JsonIgnore]
        public string Currency { get; set; }

        [JsonIgnore]
        public string ExpirationMonth  { get; set; }

        [JsonIgnore]
        public string ExpirationYear { get; set; }
    }
}
