/*
 * Declares one property annotated with the ssl_add_token element name.
 */
namespace Jalnotec.PaymentGateway.Elavon.Models.Interfaces
{
    using System.Xml.Serialization;
    
    public interface IAddTokenToCardData
    {
        [XmlElement(ElementName = "ssl_add_token")]
        string TokenAdd { get; set; }
    }
}
