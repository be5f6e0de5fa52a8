/*
 * Shape of the XML reply that the client deserializes, with RESPONSE as the root and one property
 * per element. The gateway in this plugin reads ResultCode, ResponseText, AUTH_CODE, CTROUTD and
 * TROUTD. The other elements are deserialized as plain strings.
 */
using System.Xml.Serialization;

namespace Jalnotec.PaymentGateway.PaywareConnect.PaywareConnectService.Models
{
    [XmlRoot(ElementName = "RESPONSE")]
    public class Response
    {
        [XmlElement(ElementName = "AUTH_CODE")]
        public string AuthCode { get; set; }

        [XmlElement(ElementName = "AVS_CODE")]
        public string AvsCode { get; set; }

        [XmlElement(ElementName = "CLIENT_ID")]
        public string ClientId { get; set; }

        [XmlElement(ElementName = "CMRCL_FLAG")]
        public string CommercialCardFlag { get; set; }

        [XmlElement(ElementName = "CMRCL_TYPE")]
        public string CommercialCardType { get; set; }

        [XmlElement(ElementName = "COMMAND")]
        public string Command { get; set; }

        /// <summary>
        /// Becomes ResponseToken, and is sent back as CTROUTD when a later capture, void or credit
        /// refers to this transaction.
        /// </summary>
        [XmlElement(ElementName = "CTROUTD")]
        public string ClientBasedTransactionId { get; set; }

        [XmlElement(ElementName = "CVV2_CODE")]
        public string Cvv2Code { get; set; }

        [XmlElement(ElementName = "INTRN_SEQ_NUM")]
        public string InternalSequenceNumber { get; set; }

        [XmlElement(ElementName = "INVOICE")]
        public string Invoice { get; set; }

        [XmlElement(ElementName = "PAYMENT_MEDIA")]
        public string PaymentMedia { get; set; }

        [XmlElement(ElementName = "PAYMENT_TYPE")]
        public string PaymentType { get; set; }

        [XmlElement(ElementName = "REFERENCE")]
        public string Reference { get; set; }

        [XmlElement(ElementName = "RESPONSE_TEXT")]
        public string ResponseText { get; set; }

        [XmlElement(ElementName = "RESULT")]
        public string Result { get; set; }

        /// <summary>
        /// The only non-string field, so a RESULT_CODE that is not an integer makes decoding fail;
        /// the gateway checks it against its success list.
        /// </summary>
        [XmlElement(ElementName = "RESULT_CODE")]
        public int ResultCode { get; set; }

        [XmlElement(ElementName = "TERMINATION_STATUS")]
        public string TerminationStatus { get; set; }

        [XmlElement(ElementName = "TRANS_AMOUNT")]
        public string TransAmount { get; set; }

        [XmlElement(ElementName = "TRANS_DATE")]
        public string TransDate { get; set; }

        [XmlElement(ElementName = "TRANS_SEQ_NUM")]
        public string TransSeqNum { get; set; }

        [XmlElement(ElementName = "TRANS_TIME")]
        public string TransTime { get; set; }

        /// <summary>
        /// Becomes GatewayToken when the vault setting is on.
        /// </summary>
        [XmlElement(ElementName = "TROUTD")]
        public string TransactionId { get; set; }
    }
}
