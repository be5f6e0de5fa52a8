/*
 * Declares the card token under the ssl_token element name.
 */
namespace Jalnotec.PaymentGateway.Elavon.Models.Interfaces
{
    using System.Xml.Serialization;
    
    public interface ITokenData
    {
        [XmlElement(ElementName = "ssl_token")]
        string Token { get; set; }
    }
}
