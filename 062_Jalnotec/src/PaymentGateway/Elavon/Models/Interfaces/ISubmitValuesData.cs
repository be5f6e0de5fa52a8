/*
 * Declares the customer code, exposed as ErpNumber, and the transaction currency under their ssl_
 * element names.
 */
namespace Jalnotec.PaymentGateway.Elavon.Models.Interfaces
{
    using System.Xml.Serialization;
    
    public interface ISubmitValuesData
    {
        [XmlElement(ElementName = "ssl_customer_code")]
        string ErpNumber { get; set; }

        [XmlElement(ElementName = "ssl_transaction_currency")]
        string CurrencyCode { get; set; }
    }
}
