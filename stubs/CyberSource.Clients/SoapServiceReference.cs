/*
 * Serializable request and reply shapes for a SOAP transaction service: addresses, line items with
 * the places an order starts from and is accepted at, a currency and a tax run flag, all as
 * strings. ShipTo derives from BillTo, so a ship-to address also carries street4, which ShipFrom
 * lacks.
 */
namespace CyberSource.Clients.SoapServiceReference
{
    using System.Xml.Serialization;

    /// <summary>
    /// The transaction messages of the CyberSource SOAP service, as the tax calculator (080) fills and
    /// reads them: only the members it uses.
    /// </summary>
    public static class Namespaces
    {
        public const string Transaction = "urn:schemas-cybersource-com:transaction-data";
    }

    [XmlRoot("requestMessage", Namespace = Namespaces.Transaction)]
    [XmlType(Namespace = Namespaces.Transaction)]
    public class RequestMessage
    {
        public string merchantID { get; set; }

        public string merchantReferenceCode { get; set; }

        public BillTo billTo { get; set; }

        public ShipTo shipTo { get; set; }

        public ShipFrom shipFrom { get; set; }

        [XmlElement("item")]
        public Item[] item { get; set; }

        public PurchaseTotals purchaseTotals { get; set; }

        public TaxService taxService { get; set; }
    }

    [XmlType(Namespace = Namespaces.Transaction)]
    public class TaxService
    {
        [XmlAttribute]
        public string run { get; set; }

        public string sellerRegistration { get; set; }
    }

    [XmlType(Namespace = Namespaces.Transaction)]
    public class BillTo
    {
        public string street1 { get; set; }

        public string street2 { get; set; }

        public string street3 { get; set; }

        public string street4 { get; set; }

        public string city { get; set; }

        public string state { get; set; }

        public string postalCode { get; set; }

        public string country { get; set; }
    }

    [XmlType(Namespace = Namespaces.Transaction)]
    public class ShipTo : BillTo
    {
    }

    [XmlType(Namespace = Namespaces.Transaction)]
    public class ShipFrom
    {
        public string street1 { get; set; }

        public string street2 { get; set; }

        public string street3 { get; set; }

        public string city { get; set; }

        public string state { get; set; }

        public string postalCode { get; set; }

        public string country { get; set; }
    }

    [XmlType(Namespace = Namespaces.Transaction)]
    public class PurchaseTotals
    {
        public string currency { get; set; }
    }

    [XmlType(Namespace = Namespaces.Transaction)]
    public class Item
    {
        [XmlAttribute]
        public string id { get; set; }

        public string unitPrice { get; set; }

        public string quantity { get; set; }

        public string productCode { get; set; }

        public string productName { get; set; }

        public string productSKU { get; set; }

        public string orderAcceptanceCity { get; set; }

        public string orderAcceptanceState { get; set; }

        public string orderAcceptancePostalCode { get; set; }

        public string orderAcceptanceCountry { get; set; }

        public string orderOriginCity { get; set; }

        public string orderOriginState { get; set; }

        public string orderOriginPostalCode { get; set; }

        public string orderOriginCountry { get; set; }
    }

    [XmlRoot("replyMessage", Namespace = Namespaces.Transaction)]
    [XmlType(Namespace = Namespaces.Transaction)]
    public class ReplyMessage
    {
        public string merchantReferenceCode { get; set; }

        public string decision { get; set; }

        public string reasonCode { get; set; }

        public TaxReply taxReply { get; set; }
    }

    [XmlType(Namespace = Namespaces.Transaction)]
    public class TaxReply
    {
        public string reasonCode { get; set; }

        public string totalTaxAmount { get; set; }
    }
}
