/*
 * Holds the two strings nested under a message extension's data key, bound to valueOne and
 * valueTwo.
 */
namespace Jalnotec.PaymentGateway.Elavon.Models
{
    using Newtonsoft.Json;

    public class ThreeDSMessageExtensionData
    {
        [JsonProperty(PropertyName = "valueOne")]
        public string ValueOne { get; set; }

        [JsonProperty(PropertyName = "valueTwo")]
        public string ValueTwo { get; set; }
    }
}
