/*
 * Wraps a 3-D Secure challenge outcome: message id, server transaction id, a validity flag and the
 * nested result request.
 */
using System;
using Newtonsoft.Json;

namespace Jalnotec.Payments.WebApi.V1.ApiModels
{
    public class ThreeDsChallengeResult
    {
        [JsonProperty(PropertyName = "messageId")]
        public string MessageId { get; set; }

        [JsonProperty(PropertyName = "threeDSServerTransID")]
        public Guid ThreeDsServerTransId { get; set; }

        [JsonProperty(PropertyName = "valid")]
        public bool Valid { get; set; }

        [JsonProperty(PropertyName = "rReq")]
        public ThreeDSChallengeRreq Rreq { get; set; }

        /// <summary>
        /// JsonIgnore keeps Unauthorized out of JSON input and output, so only code can set it.
        /// </summary>
        [JsonIgnore]
        public bool Unauthorized { get; set; }
    }
}
