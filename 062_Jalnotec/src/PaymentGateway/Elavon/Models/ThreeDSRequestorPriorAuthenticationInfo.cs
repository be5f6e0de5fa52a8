/*
 * Holds the reference, method, timestamp and data of a prior requestor authentication, all as
 * strings under threeDSReqPrior keys.
 */
namespace Jalnotec.PaymentGateway.Elavon.Models
{
    using Newtonsoft.Json;

    public class ThreeDSRequestorPriorAuthenticationInfo
    {
        [JsonProperty(PropertyName = "threeDSReqPriorRef")]
        public string ThreeDsReqPriorRef { get; set; }

        [JsonProperty(PropertyName = "threeDSReqPriorAuthMethod")]
        public string ThreeDsReqPriorAuthMethod { get; set; }

        /// <summary>
        /// The timestamp is a plain string, so its format is whatever the caller writes; nothing
        /// here parses or checks it.
        /// </summary>
        [JsonProperty(PropertyName = "threeDSReqPriorAuthTimestamp")]
        public string ThreeDsReqPriorAuthTimestamp { get; set; }

        [JsonProperty(PropertyName = "threeDSReqPriorAuthData")]
        public string ThreeDsReqPriorAuthData { get; set; }
    }
}
