/*
 * Declares the transaction amount, annotated with the ssl_amount element name.
 */
namespace Jalnotec.PaymentGateway.Elavon.Models.Interfaces
{
    using System.Xml.Serialization;
    
    public interface IAmountData
    {
        [XmlElement(ElementName = "ssl_amount")]
        decimal Amount { get; set; }
    }
}
