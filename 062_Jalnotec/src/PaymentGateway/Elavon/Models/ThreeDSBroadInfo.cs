/*
 * Carries a single message string bound to the JSON key message.
 */
namespace Jalnotec.PaymentGateway.Elavon.Models
{
    using Newtonsoft.Json;

    public class ThreeDSBroadInfo
    {
        [JsonProperty(PropertyName = "message")]
        public string Message { get; set; }
    }
}
