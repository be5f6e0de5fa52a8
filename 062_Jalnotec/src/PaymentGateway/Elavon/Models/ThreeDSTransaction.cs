/*
 * Base request shape that ThreeDSInfoTransaction and ThreeDSAuthTransaction extend. It supplies
 * messageId and the client start and end protocol versions, which both subclasses serialize.
 */
namespace Jalnotec.PaymentGateway.Elavon.Models
{
    using Newtonsoft.Json;

    public class ThreeDSTransaction
    {
        [JsonProperty(PropertyName = "messageId")]
        public string MessageId { get; set; }

        [JsonProperty(PropertyName = "clientStartProtocolVersion")]
        public string ClientStartProtocolVersion { get; set; }

        [JsonProperty(PropertyName = "clientEndProtocolVersion")]
        public string ClientEndProtocolVersion { get; set; }
    }
}
