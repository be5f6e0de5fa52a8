/*
 * Base for the txn reply models. Its error code, message and name elements deserialize alongside
 * each subclass's own fields.
 */
using System.Xml.Serialization;

namespace Jalnotec.PaymentGateway.Elavon.Models
{
    public class Response
    {
        [XmlElement(ElementName = "errorCode")]
        public string ErrorCode { get; set; }

        [XmlElement(ElementName = "errorMessage")]
        public string ErrorMessage { get; set; }

        [XmlElement(ElementName = "errorName")]
        public string ErrorName { get; set; }
    }
}
