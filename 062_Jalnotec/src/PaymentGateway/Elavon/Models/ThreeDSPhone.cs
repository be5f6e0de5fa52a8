/*
 * Holds a phone number as two strings, cc and subscriber.
 */
namespace Jalnotec.PaymentGateway.Elavon.Models
{
    using Newtonsoft.Json;

    public class ThreeDSPhone
    {
        [JsonProperty(PropertyName = "cc")]
        public string Cc { get; set; }

        [JsonProperty(PropertyName = "subscriber")]
        public string Subscriber { get; set; }
    }
}
