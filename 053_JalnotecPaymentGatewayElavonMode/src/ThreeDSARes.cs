/*
 * Holds a 3-D Secure authentication response read from JSON with Newtonsoft. It covers message
 * identity, the server, directory and ACS transaction ids, status, challenge URL, authentication
 * value and ECI.
 */
using Newtonsoft.Json;
using System;

namespace Jalnotec.PaymentGateway.Elavon.Models
{
    public class ThreeDSARes
    {
        /// <summary>
        /// Xid is a public field, not a property. Newtonsoft reads and writes public fields, and
        /// JsonProperty applies to it the same way.
        /// </summary>
        [JsonProperty(PropertyName = "xid")]
        public string Xid;

        [JsonProperty(PropertyName = "messageType")]
        public string MessageType { get; set; }
        
        [JsonProperty(PropertyName = "messageVersion")]
        public string MessageVersion { get; set; }

        [JsonProperty(PropertyName = "threeDSServerTransID")]
        public string ThreeDsServerTransId { get; set; }

        /// <summary>
        /// DsTransId is a Guid, so the incoming string must parse as a GUID or deserialization
        /// fails. Its type matches InitialTransaction.SslDirServerTranId, so the value can be
        /// assigned there without conversion.
        /// </summary>
        [JsonProperty(PropertyName = "dsTransID")]
        public Guid DsTransId { get; set; }

        [JsonProperty(PropertyName = "acsTransID")]
        public string AcsTransId { get; set; }

        [JsonProperty(PropertyName = "acsReferenceNumber")]
        public string AcsReferenceNumber { get; set; }

        [JsonProperty(PropertyName = "acsOperatorID")]
        public string AcsOperatorId { get; set; }

        [JsonProperty(PropertyName = "dsReferenceNumber")]
        public string DsReferenceNumber { get; set; }

        [JsonProperty(PropertyName = "transStatus")]
        public string TransStatus { get; set; }

        [JsonProperty(PropertyName = "authenticationType")]
        public string AuthenticationType { get; set; }

        [JsonProperty(PropertyName = "acsChallengeMandated")]
        public string AcsChallengeMandated { get; set; }

        [JsonProperty(PropertyName = "acsURL")]
        public string AcsUrl { get; set; }

        [JsonProperty(PropertyName = "authenticationValue")]
        public string AuthenticationValue { get; set; }

        [JsonProperty(PropertyName = "eci")]
        public string Eci { get; set; }
    }
}
