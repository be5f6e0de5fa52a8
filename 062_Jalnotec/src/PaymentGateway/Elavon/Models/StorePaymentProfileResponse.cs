/*
 * Reply model for storing a payment profile, read from an unqualified txn root, exposing the
 * issued token and result code plus inherited error fields.
 */
using System.Xml.Serialization;

namespace Jalnotec.PaymentGateway.Elavon.Models
{
    [XmlRoot("txn", Namespace = "")]
    public class StorePaymentProfileResponse : Response
    {
        [XmlElement(ElementName = "ssl_token")]
        public string Token { get; set; }

        [XmlElement(ElementName = "ssl_result")]
        public string ResultCode { get; set; }
    }
}
