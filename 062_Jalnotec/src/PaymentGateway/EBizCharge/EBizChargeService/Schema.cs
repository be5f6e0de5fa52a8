// The eBizCharge service's schema types that no file holds (the program's own generated proxy,
// written from PaymentGatewayEBizCharge and IeBizService): the members the gateway sets and reads;
// the types that the service's other operations only name are empty.
namespace Jalnotec.PaymentGateway.EBizCharge.EBizChargeService
{
    using System.ServiceModel;
    using System.Xml.Serialization;

    /// <summary>
    /// All four members are strings, so ResultCode is compared as text and never parsed here. When
    /// the reply lacks one of these elements, XmlSerializer leaves that property null, so callers
    /// must allow for null in any of them.
    /// </summary>
    [XmlType(Namespace = "http://eBizCharge.ServiceModel.SOAP")]
    public class TransactionResponse
    {
        public string ResultCode { get; set; }

        public string RefNum { get; set; }

        public string AuthCode { get; set; }

        public string Error { get; set; }
    }

    /// <summary>
    /// Unlike TransactionRequestObject, this request carries no card, address or customer fields of
    /// its own, but it has the isRecurring flag the other lacks. No attribute renames members, so
    /// the lowercase isRecurring is also the XML element name; renaming the property changes what
    /// goes on the wire.
    /// </summary>
    [XmlType(Namespace = "http://eBizCharge.ServiceModel.SOAP")]
    public class CustomerTransactionRequest
    {
        public string Command { get; set; }

        public TransactionDetail Details { get; set; }

        public bool isRecurring { get; set; }

        /// <summary>
        /// IgnoreDuplicate and isRecurring are bools, so XmlSerializer always writes them, as false
        /// when unset. Null strings and objects, by contrast, are left out of the XML.
        /// </summary>
        public bool IgnoreDuplicate { get; set; }
    }

    /// <summary>
    /// Holds a whole sale inline: the command, the amount, the customer, both addresses in
    /// GwAddress form and the card in CreditCardData. RefNum has the same string type as
    /// TransactionResponse.RefNum, so a reference returned by one call can be set here unchanged.
    /// </summary>
    [XmlType(Namespace = "http://eBizCharge.ServiceModel.SOAP")]
    public class TransactionRequestObject
    {
        public string Command { get; set; }

        public TransactionDetail Details { get; set; }

        public bool IgnoreDuplicate { get; set; }

        public string AccountHolder { get; set; }

        public string CustomerID { get; set; }

        public GwAddress BillingAddress { get; set; }

        public GwAddress ShippingAddress { get; set; }

        public CreditCardData CreditCardData { get; set; }

        public string RefNum { get; set; }
    }

    /// <summary>
    /// Amount is a double, so it is always sent, as 0 when unset, and XmlSerializer writes it in
    /// invariant form with a dot as the decimal separator. A decimal such as 10.10m must be
    /// converted, and the result is the nearest double.
    /// </summary>
    [XmlType(Namespace = "http://eBizCharge.ServiceModel.SOAP")]
    public class TransactionDetail
    {
        public string PONum { get; set; }

        public double Amount { get; set; }
    }

    /// <summary>
    /// The member names differ from Address: Street vs Address1, Zip vs ZipCode and Company vs
    /// CompanyName. Only GwAddress has Phone and Email, so copying between the two types means
    /// mapping each field by hand.
    /// </summary>
    [XmlType(Namespace = "http://eBizCharge.ServiceModel.SOAP")]
    public class GwAddress
    {
        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string Company { get; set; }

        public string Street { get; set; }

        public string Street2 { get; set; }

        public string City { get; set; }

        public string State { get; set; }

        public string Zip { get; set; }

        public string Country { get; set; }

        public string Phone { get; set; }

        public string Email { get; set; }
    }

    /// <summary>
    /// Customer uses this shape for its billing and shipping addresses; transaction requests use
    /// GwAddress instead.
    /// </summary>
    [XmlType(Namespace = "http://eBizCharge.ServiceModel.SOAP")]
    public class Address
    {
        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string CompanyName { get; set; }

        public string Address1 { get; set; }

        public string Address2 { get; set; }

        public string City { get; set; }

        public string State { get; set; }

        public string ZipCode { get; set; }

        public string Country { get; set; }
    }

    /// <summary>
    /// No format is enforced on CardNumber or CardExpiration, so whatever text the caller sets is
    /// sent as-is. CardPresent is a bool and is always written, as false by default.
    /// </summary>
    [XmlType(Namespace = "http://eBizCharge.ServiceModel.SOAP")]
    public class CreditCardData
    {
        public string CardType { get; set; }

        public string CardNumber { get; set; }

        public string CardExpiration { get; set; }

        public string CardCode { get; set; }

        public string AvsStreet { get; set; }

        public string AvsZip { get; set; }

        public bool CardPresent { get; set; }
    }

    /// <summary>
    /// Holds three separate identifiers, CustomerInternalId, CustomerId and CustomerToken, each
    /// serialized as its own element. CustomerResponse returns only CustomerInternalId.
    /// </summary>
    [XmlType(Namespace = "http://eBizCharge.ServiceModel.SOAP")]
    public class Customer
    {
        public string CustomerInternalId { get; set; }

        public string CustomerId { get; set; }

        public string CustomerToken { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string CompanyName { get; set; }

        public string Phone { get; set; }

        public string Email { get; set; }

        public Address BillingAddress { get; set; }

        public Address ShippingAddress { get; set; }
    }

    [XmlType(Namespace = "http://eBizCharge.ServiceModel.SOAP")]
    public class CustomerResponse
    {
        public string CustomerInternalId { get; set; }
    }

    /// <summary>
    /// Repeats the card and AVS fields of CreditCardData, adds MethodID, MethodType and
    /// AccountHolderName, and has no CardPresent. Every member is a string, so unset ones are
    /// omitted from the XML rather than sent empty.
    /// </summary>
    [XmlType(Namespace = "http://eBizCharge.ServiceModel.SOAP")]
    public class PaymentMethodProfile
    {
        public string MethodID { get; set; }

        public string MethodType { get; set; }

        public string AccountHolderName { get; set; }

        public string CardNumber { get; set; }

        public string CardExpiration { get; set; }

        public string CardType { get; set; }

        public string CardCode { get; set; }

        public string AvsStreet { get; set; }

        public string AvsZip { get; set; }
    }

    /// <summary>
    /// This class and the empty ones after it serialize as bare elements in the service namespace.
    /// When one is read from a reply, XmlSerializer skips any child elements it does not know, so
    /// none of that content reaches the object.
    /// </summary>
    [XmlType(Namespace = "http://eBizCharge.ServiceModel.SOAP")]
    public class ApplicationData
    {
    }

    [XmlType(Namespace = "http://eBizCharge.ServiceModel.SOAP")]
    public class ApplicationDataResponse
    {
    }

    [XmlType(Namespace = "http://eBizCharge.ServiceModel.SOAP")]
    public class ApplicationTransactionRequest
    {
    }

    [XmlType(Namespace = "http://eBizCharge.ServiceModel.SOAP")]
    public class ApplicationTransactionResponse
    {
    }

    [XmlType(Namespace = "http://eBizCharge.ServiceModel.SOAP")]
    public class ApplicationTransactionSearchResult
    {
    }

    [XmlType(Namespace = "http://eBizCharge.ServiceModel.SOAP")]
    public class Attachment
    {
    }

    [XmlType(Namespace = "http://eBizCharge.ServiceModel.SOAP")]
    public class BatchSearchResult
    {
    }

    [XmlType(Namespace = "http://eBizCharge.ServiceModel.SOAP")]
    public class BatchStatus
    {
    }

    [XmlType(Namespace = "http://eBizCharge.ServiceModel.SOAP")]
    public class CustomerListSearchResult
    {
    }

    [XmlType(Namespace = "http://eBizCharge.ServiceModel.SOAP")]
    public class EPaymentForm
    {
    }

    [XmlType(Namespace = "http://eBizCharge.ServiceModel.SOAP")]
    public class EbizCustomField
    {
    }

    [XmlType(Namespace = "http://eBizCharge.ServiceModel.SOAP")]
    public class EbizWebForm
    {
    }

    [XmlType(Namespace = "http://eBizCharge.ServiceModel.SOAP")]
    public class EmailReceiptResponse
    {
    }

    [XmlType(Namespace = "http://eBizCharge.ServiceModel.SOAP")]
    public class Invoice
    {
    }

    [XmlType(Namespace = "http://eBizCharge.ServiceModel.SOAP")]
    public class InvoiceResponse
    {
    }

    [XmlType(Namespace = "http://eBizCharge.ServiceModel.SOAP")]
    public class LoginResult
    {
    }

    [XmlType(Namespace = "http://eBizCharge.ServiceModel.SOAP")]
    public class MerchantData
    {
    }

    [XmlType(Namespace = "http://eBizCharge.ServiceModel.SOAP")]
    public class MerchantDataResponse
    {
    }

    [XmlType(Namespace = "http://eBizCharge.ServiceModel.SOAP")]
    public class ModifyScheduledRecurringPaymentResponse
    {
    }

    [XmlType(Namespace = "http://eBizCharge.ServiceModel.SOAP")]
    public class Payment
    {
    }

    [XmlType(Namespace = "http://eBizCharge.ServiceModel.SOAP")]
    public class PaymentRequest
    {
    }

    [XmlType(Namespace = "http://eBizCharge.ServiceModel.SOAP")]
    public class Receipt
    {
    }

    [XmlType(Namespace = "http://eBizCharge.ServiceModel.SOAP")]
    public class RecurringBilling
    {
    }

    [XmlType(Namespace = "http://eBizCharge.ServiceModel.SOAP")]
    public class RecurringBillingDetails
    {
    }

    [XmlType(Namespace = "http://eBizCharge.ServiceModel.SOAP")]
    public class SalesOrder
    {
    }

    [XmlType(Namespace = "http://eBizCharge.ServiceModel.SOAP")]
    public class SalesOrderResponse
    {
    }

    [XmlType(Namespace = "http://eBizCharge.ServiceModel.SOAP")]
    public class SalesRep
    {
    }

    [XmlType(Namespace = "http://eBizCharge.ServiceModel.SOAP")]
    public class SalesRepResponse
    {
    }

    [XmlType(Namespace = "http://eBizCharge.ServiceModel.SOAP")]
    public class SearchFilter
    {
    }

    [XmlType(Namespace = "http://eBizCharge.ServiceModel.SOAP")]
    public class SubCustomer
    {
    }

    [XmlType(Namespace = "http://eBizCharge.ServiceModel.SOAP")]
    public class SubCustomerResponse
    {
    }

    [XmlType(Namespace = "http://eBizCharge.ServiceModel.SOAP")]
    public class Terms
    {
    }

    [XmlType(Namespace = "http://eBizCharge.ServiceModel.SOAP")]
    public class TermsResponse
    {
    }

    /// <summary>
    /// TransactionObject is a type separate from TransactionRequestObject and TransactionResponse,
    /// and it has no members to receive data.
    /// </summary>
    [XmlType(Namespace = "http://eBizCharge.ServiceModel.SOAP")]
    public class TransactionObject
    {
    }

    [XmlType(Namespace = "http://eBizCharge.ServiceModel.SOAP")]
    public class TransactionSearchResult
    {
    }

    [XmlType(Namespace = "http://eBizCharge.ServiceModel.SOAP")]
    public class UploadAttachmentResponse
    {
    }

    [XmlType(Namespace = "http://eBizCharge.ServiceModel.SOAP")]
    public class UserData
    {
    }

    [XmlType(Namespace = "http://eBizCharge.ServiceModel.SOAP")]
    public class UserDataResponse
    {
    }

    /// <summary>
    /// This is the message contract for the status-change call. WCF wraps the three body members in
    /// a ModifyScheduledRecurringPaymentStatus element in the service namespace and writes them in
    /// the Order given: securityToken, then scheduledPaymentInternalId, then statusId.
    /// </summary>
    [MessageContract(WrapperName = "ModifyScheduledRecurringPaymentStatus", WrapperNamespace = "http://eBizCharge.ServiceModel.SOAP", IsWrapped = true)]
    public class ModifyScheduledRecurringPaymentStatusRequest
    {
        /// <summary>
        /// These are public fields rather than properties, and each field name is used as its
        /// element name inside the wrapper.
        /// </summary>
        [MessageBodyMember(Namespace = "http://eBizCharge.ServiceModel.SOAP", Order = 0)]
        public SecurityToken securityToken;

        [MessageBodyMember(Namespace = "http://eBizCharge.ServiceModel.SOAP", Order = 1)]
        public string scheduledPaymentInternalId;

        /// <summary>
        /// statusId is nullable, so the request can leave the status unset, which a plain int could
        /// not express.
        /// </summary>
        [MessageBodyMember(Namespace = "http://eBizCharge.ServiceModel.SOAP", Order = 2)]
        public int? statusId;
    }

    /// <summary>
    /// This is the reply wrapper for the same call. It declares no body members, so nothing inside
    /// the response wrapper is mapped onto the object.
    /// </summary>
    [MessageContract(WrapperName = "ModifyScheduledRecurringPaymentStatusResponse", WrapperNamespace = "http://eBizCharge.ServiceModel.SOAP", IsWrapped = true)]
    public class ModifyScheduledRecurringPaymentStatusResponse1
    {
    }
}
