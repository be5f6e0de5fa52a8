/*
 * Reply model for removing a stored payment token, read from an unqualified txn root, with the
 * token response plus inherited error fields.
 */
using System.Xml.Serialization;

namespace Jalnotec.PaymentGateway.Elavon.Models
{
    [XmlRoot("txn", Namespace = "")]
    public class RemoveStoredPaymentProfileResponse : Response
    {
        [XmlElement(ElementName = "ssl_token_response")]
        public string TokenResponse { get; set; }
    }
}
