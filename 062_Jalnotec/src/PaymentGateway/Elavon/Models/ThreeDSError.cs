/*
 * Represents the error object that ThreeDSResponse and ThreeDSAuthResponse both carry. It repeats
 * the message type, message version and server transaction ID alongside the error code, component,
 * description and detail.
 */
namespace Jalnotec.PaymentGateway.Elavon.Models
{
    using Newtonsoft.Json;

    public class ThreeDSError
    {
        [JsonProperty(PropertyName = "messageType")]
        public string MessageType { get; set; }

        [JsonProperty(PropertyName = "messageVersion")]
        public string MessageVersion { get; set; }

        [JsonProperty(PropertyName = "threeDSServerTransID")]
        public string ThreeDsServerTransId { get; set; }

        /// <summary>
        /// The error code is a string, so codes are compared as text.
        /// </summary>
        [JsonProperty(PropertyName = "errorCode")]
        public string ErrorCode { get; set; }

        [JsonProperty(PropertyName = "errorComponent")]
        public string ErrorComponent { get; set; }

        [JsonProperty(PropertyName = "errorDescription")]
        public string ErrorDescription { get; set; }

        [JsonProperty(PropertyName = "errorDetail")]
        public string ErrorDetail { get; set; }
    }
}
