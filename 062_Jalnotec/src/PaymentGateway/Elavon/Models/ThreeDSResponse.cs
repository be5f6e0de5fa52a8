/*
 * Represents a 3-D Secure server reply that mixes members bound from JSON with members only code
 * sets. The JSON part holds the transaction IDs, the directory server, the ACS and server protocol
 * version ranges, the method URL and data, acsInfoInd, and the nested binInfo and error objects.
 */
namespace Jalnotec.PaymentGateway.Elavon.Models
{
    using System;
    using System.Collections.Generic;

    using Newtonsoft.Json;

    public class ThreeDSResponse
    {
        [JsonProperty(PropertyName = "messageId")]
        public string MessageId { get; set; }

        [JsonProperty(PropertyName = "threeDSServerTransID")]
        public string ThreeDsServerTransId { get; set; }

        [JsonProperty(PropertyName = "directoryServerId")]
        public string DirectoryServerId { get; set; }

        [JsonProperty(PropertyName = "dsStartProtocolVersion")]
        public string DsStartProtocolVersion { get; set; }

        [JsonProperty(PropertyName = "dsEndProtocolVersion")]
        public string DsEndProtocolVersion { get; set; }

        [JsonProperty(PropertyName = "acsStartProtocolVersion")]
        public string AcsStartProtocolVersion { get; set; }

        [JsonProperty(PropertyName = "acsEndProtocolVersion")]
        public string AcsEndProtocolVersion { get; set; }

        [JsonProperty(PropertyName = "serverStartProtocolVersion")]
        public string ServerStartProtocolVersion { get; set; }

        [JsonProperty(PropertyName = "serverEndProtocolVersion")]
        public string ServerEndProtocolVersion { get; set; }

        [JsonProperty(PropertyName = "threeDSMethodURL")]
        public string ThreeDsMethodUrl { get; set; }

        [JsonProperty(PropertyName = "threeDSMethodData")]
        public string ThreeDsMethodData { get; set; }

        /// <summary>
        /// acsInfoInd is a JSON array, and a missing key leaves this list null rather than empty.
        /// </summary>
        [JsonProperty(PropertyName = "acsInfoInd")]
        public List<string> AcsInfoInd { get; set; }

        [JsonProperty(PropertyName = "binInfo")]
        public ThreeDSBinInfo BinInfo { get; set; }

        [JsonProperty(PropertyName = "error")]
        public ThreeDSError Error { get; set; }

        /// <summary>
        /// The JsonIgnore members here are never read from or written to JSON. AuthenticationValue,
        /// AuthenticationVersion, Iframe, Eci and the three flags hold only what code assigns after
        /// the reply is bound, and the flags start as false.
        /// </summary>
        [JsonIgnore]
        public string AuthenticationValue { get; set; }

        [JsonIgnore]
        public string AuthenticationVersion { get; set; }

        [JsonIgnore]
        public string Iframe { get; set; }

        [JsonIgnore]
        public string Eci { get; set; }

        [JsonIgnore]
        public bool IframeIsChallenge { get; set; }

        [JsonIgnore]
        public bool IframeIsHidden { get; set; }

        [JsonIgnore]
        public bool Rejected { get; set; }

        /// <summary>
        /// TransStatus has no JsonProperty attribute, so Json.NET binds it by property name.
        /// Deserialization matches transStatus without regard to case, while serialization writes
        /// TransStatus.
        /// </summary>
        public string TransStatus { get; set; }

        /// <summary>
        /// As in ThreeDSARes, a dsTransID that is not GUID text makes deserialization throw, and a
        /// missing one leaves Guid.Empty.
        /// </summary>
        [JsonProperty(PropertyName = "dsTransID")]
        public Guid DsTransId { get; set; }
    }
}
