/*
 * Maps an XML txn reply holding result code, approval code and transaction id. It inherits the
 * error fields from Response, so one deserialization fills both result and error data.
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
