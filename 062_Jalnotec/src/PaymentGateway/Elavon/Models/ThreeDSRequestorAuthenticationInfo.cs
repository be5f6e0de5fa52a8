/*
 * Holds the requestor authentication method, timestamp and data for a 3-D Secure request, each as
 * a string under its threeDSReqAuth key.
 */
namespace Jalnotec.PaymentGateway.Elavon.Models
{
    using Newtonsoft.Json;

    public class ThreeDSRequestorAuthenticationInfo
    {
        [JsonProperty(PropertyName = "threeDSReqAuthMethod")]
        public string ThreeDsReqAuthMethod { get; set; }

        [JsonProperty(PropertyName = "threeDSReqAuthTimestamp")]
        public string ThreeDsReqAuthTimestamp { get; set; }

        [JsonProperty(PropertyName = "threeDSReqAuthData")]
        public string ThreeDsReqAuthData { get; set; }
    }
}
