/*
 * Groups the members of an authentication reply: the nested ARes and Error objects, the creq
 * string, and the PaReq, TermUrl and MD strings.
 */
namespace Jalnotec.PaymentGateway.Elavon.Models
{
    using Newtonsoft.Json;

    public class ThreeDSAuthResponse
    {
        [JsonProperty(PropertyName = "messageId")]
        public string MessageId { get; set; }

        [JsonProperty(PropertyName = "aRes")]
        public ThreeDSARes ARes { get; set; }

        [JsonProperty(PropertyName = "creq")]
        public string Creq { get; set; }

        [JsonProperty(PropertyName = "error")]
        public ThreeDSError Error { get; set; }

        /// <summary>
        /// These three keys use PaReq, TermUrl and MD casing rather than camel case, and
        /// serialization writes them with exactly that casing.
        /// </summary>
        [JsonProperty(PropertyName = "PaReq")]
        public string PaReq { get; set; }

        [JsonProperty(PropertyName = "TermUrl")]
        public string TermUrl { get; set; }

        [JsonProperty(PropertyName = "MD")]
        public string Md { get; set; }
    }
}
