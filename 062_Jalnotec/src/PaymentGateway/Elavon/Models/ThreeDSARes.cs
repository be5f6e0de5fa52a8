/*
 * Holds the 3-D Secure ARes object that ThreeDSAuthResponse nests under aRes. Newtonsoft.Json
 * binds each member to the camel-case key named in its JsonProperty attribute.
 */
namespace Jalnotec.PaymentGateway.Elavon.Models
{
    using System;

    using Newtonsoft.Json;

    public class ThreeDSARes
    {
        /// <summary>
        /// Xid is a public field, not a property; Json.NET still binds public fields, so it maps to
        /// xid like the others.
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
        /// Because this is a Guid, a dsTransID that is not GUID text makes deserialization throw,
        /// and a missing key leaves Guid.Empty.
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

        /// <summary>
        /// The challenge flag, transStatus and eci are kept as raw strings, so callers must compare
        /// them against the exact text the server sends.
        /// </summary>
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
