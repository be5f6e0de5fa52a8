/*
 * Describes one message extension entry: the name, id and criticalityIndicator strings, plus a
 * ThreeDSMessageExtensionData object under data.
 */
namespace Jalnotec.PaymentGateway.Elavon.Models
{
    using Newtonsoft.Json;

    public class ThreeDSMessageExtension
    {
        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        [JsonProperty(PropertyName = "id")]
        public string Id { get; set; }

        [JsonProperty(PropertyName = "criticalityIndicator")]
        public string CriticalityIndicator { get; set; }

        [JsonProperty(PropertyName = "data")]
        public ThreeDSMessageExtensionData Data { get; set; }
    }
}
