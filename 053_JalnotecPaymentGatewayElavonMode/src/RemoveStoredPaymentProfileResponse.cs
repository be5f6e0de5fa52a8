/*
 * Maps the txn reply to a token removal request, adding ssl_token_response to the error fields
 * inherited from Response.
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
