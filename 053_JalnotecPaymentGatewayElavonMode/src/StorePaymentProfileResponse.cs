/*
 * Maps the txn reply to a token store request, reading ssl_token and ssl_result alongside the
 * error fields inherited from Response.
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
