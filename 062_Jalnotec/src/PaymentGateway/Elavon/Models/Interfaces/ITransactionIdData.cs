/*
 * Declares the gateway transaction id under the ssl_txn_id element name.
 */
namespace Jalnotec.PaymentGateway.Elavon.Models.Interfaces
{
    using System.Xml.Serialization;
    
    public interface ITransactionIdData
    {
        [XmlElement(ElementName = "ssl_txn_id")]
        string TransactionId { get; set; }
    }
}
