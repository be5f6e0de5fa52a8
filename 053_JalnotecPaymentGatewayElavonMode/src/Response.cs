/*
 * Base class for XML replies holding errorCode, errorMessage and errorName, whose names lack the
 * ssl_ prefix. It has no XmlRoot, so each derived class sets the txn root.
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
