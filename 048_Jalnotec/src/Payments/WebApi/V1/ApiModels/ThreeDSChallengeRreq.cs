/*
 * Maps a 3-D Secure result request message onto C# properties using Newtonsoft.Json names, with
 * the three transaction identifiers typed as Guid and every other field kept as a string.
 */
using System;
using Newtonsoft.Json;

namespace Jalnotec.Payments.WebApi.V1.ApiModels
{
    public class ThreeDSChallengeRreq
    {
        [JsonProperty(PropertyName = "messageType")]
        public string MessageType { get; set; }

        [JsonProperty(PropertyName = "messageVersion")]
        public string MessageVersion { get; set; }

        /// <summary>
        /// The three transaction IDs are non-nullable Guids, so a value that is not a Guid string
        /// makes Newtonsoft.Json deserialization fail.
        /// </summary>
        [JsonProperty(PropertyName = "threeDSServerTransID")]
        public Guid ThreeDsServerTransId { get; set; }

        [JsonProperty(PropertyName = "dsTransID")]
        public Guid DsTransId { get; set; }

        [JsonProperty(PropertyName = "acsTransID")]
        public Guid AcsTransId { get; set; }

        [JsonProperty(PropertyName = "authenticationType")]
        public string AuthenticationType { get; set; }

        [JsonProperty(PropertyName = "authenticationValue")]
        public string AuthenticationValue { get; set; }

        [JsonProperty(PropertyName = "eci")]
        public string Eci { get; set; }

        /// <summary>
        /// InteractionCounter is a string, so it passes through as text without numeric parsing.
        /// </summary>
        [JsonProperty(PropertyName = "interactionCounter")]
        public string InteractionCounter { get; set; }

        [JsonProperty(PropertyName = "messageCategory")]
        public string MessageCategory { get; set; }

        /// <summary>
        /// TransStatus is left as raw text; nothing here checks which status codes are allowed.
        /// </summary>
        [JsonProperty(PropertyName = "transStatus")]
        public string TransStatus { get; set; }
    }
}
