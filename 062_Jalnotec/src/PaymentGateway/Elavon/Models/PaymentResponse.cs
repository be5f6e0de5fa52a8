/*
 * Deserialization target for an Elavon transaction reply under an unqualified txn root, adding
 * result code, approval code and transaction id to the inherited error fields.
 */
using System.Xml.Serialization;

namespace Jalnotec.PaymentGateway.Elavon.Models
{
    [XmlRoot("txn", Namespace = "")]
    public class PaymentResponse : Response
    {
        [XmlElement(ElementName = "ssl_result")]
        public string ResultCode { get; set; }

        [XmlElement(ElementName = "ssl_approval_code")]
        public string ApprovalCode { get; set; }

        [XmlElement(ElementName = "ssl_txn_id")]
        public string TransactionId { get; set; }        
    }
}
