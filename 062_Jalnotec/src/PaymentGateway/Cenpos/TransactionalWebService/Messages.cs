// The Cenpos transactional service's request and response data contracts, which the generated port type
// (Transactional) and client (TransactionalClient) name and no file held, written from their callers:
// PaymentGatewayCenpos sets and reads the members of ProcessCreditCardRequest, ProcessCardRecurringSaleRequest
// and their responses; the other operations' types are only named, so they are empty.
namespace Jalnotec.PaymentGateway.Cenpos.TransactionalWebService
{
    using System.Runtime.Serialization;

    /// <summary>
    /// The contract Name and Namespace, not the class name, decide the XML names the
    /// DataContractSerializer writes and expects, so both must match the service letter for letter.
    /// The KnownType entry lets a reply whose xsi:type names VirtualTerminalWebServiceResponse be
    /// read where this base type is declared; without it the serializer rejects the derived type.
    /// </summary>
    [DataContract(Name = "ClientWebServiceResponse", Namespace = "http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTerminal.Common")]
    [KnownType(typeof(VirtualTerminalWebServiceResponse))]
    public class ClientWebServiceResponse
    {
        /// <summary>
        /// Neither member sets Name or Order, so each is written under its property name and in
        /// alphabetical order, Message before Result. Every response contract below inherits both,
        /// and they come before the derived type's own members.
        /// </summary>
        [DataMember]
        public string Message { get; set; }

        /// <summary>
        /// Result is carried as a 16-bit short, so a reply value outside that range fails to
        /// deserialize. Nothing in these types gives its values a meaning.
        /// </summary>
        [DataMember]
        public short Result { get; set; }
    }

    /// <summary>
    /// Adds no members of its own. Every operation's response below derives from it and so carries
    /// Message and Result, which stay in this base contract's namespace rather than the v6 one,
    /// because each member is serialized in the namespace of the contract that declares it.
    /// </summary>
    [DataContract(Name = "VirtualTerminalWebServiceResponse", Namespace = "http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTerminal.Common")]
    public class VirtualTerminalWebServiceResponse : ClientWebServiceResponse
    {
    }

    /// <summary>
    /// Declares no members and is the request type of the ProcessCard operation. The KnownType
    /// entry lets a ProcessCardRecurringSaleRequest be passed there; it is then written with an
    /// xsi:type naming the derived contract, so the service reads it as that contract.
    /// </summary>
    [DataContract(Name = "ProcessCardRequest", Namespace = "http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTerminal.v6.Common")]
    [KnownType(typeof(ProcessCardRecurringSaleRequest))]
    public class ProcessCardRequest : SecureVirtualTerminalWebServiceRequest
    {
    }

    /// <summary>
    /// Members are written after the inherited ones and, within this type, in alphabetical order of
    /// their names, which is the order they are listed in. A new member therefore lands by name,
    /// not by its position in the file, and the service must accept it there.
    /// </summary>
    [DataContract(Name = "ProcessCreditCardRequest", Namespace = "http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTerminal.v6.Common")]
    public class ProcessCreditCardRequest : SecureVirtualTerminalWebServiceRequest
    {
        /// <summary>
        /// Amount and TaxAmount are non-nullable decimals, so an unset value is still sent as 0
        /// rather than omitted. A request built without assigning Amount goes out as a zero-amount
        /// request.
        /// </summary>
        [DataMember]
        public decimal Amount { get; set; }

        [DataMember]
        public string CardExpirationDate { get; set; }

        /// <summary>
        /// CardLastFourDigits is its own element, and the contract does not derive it from
        /// CardNumber. Whatever the caller assigns is sent as given, even if it disagrees with the
        /// full number.
        /// </summary>
        [DataMember]
        public string CardLastFourDigits { get; set; }

        /// <summary>
        /// EmitDefaultValue is left at its default of true, so a string member that is never set is
        /// still written, as a nil element. The service receives an explicit nil rather than a
        /// missing element.
        /// </summary>
        [DataMember]
        public string CardNumber { get; set; }

        [DataMember]
        public string CardVerificationNumber { get; set; }

        /// <summary>
        /// CurrencyCode is free text; this type checks neither its length nor its format.
        /// </summary>
        [DataMember]
        public string CurrencyCode { get; set; }

        [DataMember]
        public string CustomerBillingAddress { get; set; }

        [DataMember]
        public string CustomerCity { get; set; }

        [DataMember]
        public string CustomerCode { get; set; }

        [DataMember]
        public string CustomerEmailAddress { get; set; }

        [DataMember]
        public string CustomerPhone { get; set; }

        [DataMember]
        public string CustomerState { get; set; }

        [DataMember]
        public string CustomerZipCode { get; set; }

        /// <summary>
        /// InvoiceDetail is a single string, so any per-line detail has to be flattened into text
        /// before it is assigned.
        /// </summary>
        [DataMember]
        public string InvoiceDetail { get; set; }

        [DataMember]
        public string InvoiceNumber { get; set; }

        [DataMember]
        public string NameOnCard { get; set; }

        [DataMember]
        public string ReferenceNumber { get; set; }

        /// <summary>
        /// TaxAmount follows the same rule as Amount: an untouched value is sent as 0.
        /// </summary>
        [DataMember]
        public decimal TaxAmount { get; set; }

        /// <summary>
        /// TransactionType is a plain string rather than an enum, so nothing here limits it to
        /// particular values.
        /// </summary>
        [DataMember]
        public string TransactionType { get; set; }
    }

    /// <summary>
    /// Like the other member-less request contracts below, this one serializes only what it
    /// inherits, so its operation receives no fields beyond the base request's.
    /// </summary>
    [DataContract(Name = "ProcessDebitCardRequest", Namespace = "http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTerminal.v6.Common")]
    public class ProcessDebitCardRequest : SecureVirtualTerminalWebServiceRequest
    {
    }

    [DataContract(Name = "ProcessSignatureRequest", Namespace = "http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTerminal.v6.Common")]
    public class ProcessSignatureRequest : SecureVirtualTerminalWebServiceRequest
    {
    }

    /// <summary>
    /// GetCardTrxRequest serves two operations, GetCardTrx and GetCardTrx2, so changing its
    /// contract name or members affects both calls at once.
    /// </summary>
    [DataContract(Name = "GetCardTrxRequest", Namespace = "http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTerminal.v6.Common")]
    public class GetCardTrxRequest : SecureVirtualTerminalWebServiceRequest
    {
    }

    [DataContract(Name = "ProcessSettlementRequest", Namespace = "http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTerminal.v6.Common")]
    public class ProcessSettlementRequest : SecureVirtualTerminalWebServiceRequest
    {
    }

    [DataContract(Name = "ProcessSynchronizeRequest", Namespace = "http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTerminal.v6.Common")]
    public class ProcessSynchronizeRequest : SecureVirtualTerminalWebServiceRequest
    {
    }

    /// <summary>
    /// GetTrxRequest is likewise shared by GetTrx and GetTrx2.
    /// </summary>
    [DataContract(Name = "GetTrxRequest", Namespace = "http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTerminal.v6.Common")]
    public class GetTrxRequest : SecureVirtualTerminalWebServiceRequest
    {
    }

    [DataContract(Name = "SendAuthFormEmailRequest", Namespace = "http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTerminal.v6.Common")]
    public class SendAuthFormEmailRequest : SecureVirtualTerminalWebServiceRequest
    {
    }

    [DataContract(Name = "SendEmailRequest", Namespace = "http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTerminal.v6.Common")]
    public class SendEmailRequest : SecureVirtualTerminalWebServiceRequest
    {
    }

    [DataContract(Name = "PendingInvoiceRequest", Namespace = "http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTerminal.v6.Common")]
    public class PendingInvoiceRequest : SecureVirtualTerminalWebServiceRequest
    {
    }

    [DataContract(Name = "GetEBPPInvoiceRequest", Namespace = "http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTerminal.v6.Common")]
    public class GetEBPPInvoiceRequest : SecureVirtualTerminalWebServiceRequest
    {
    }

    [DataContract(Name = "ProcessEBPPMarkAsPaidRequest", Namespace = "http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTerminal.v6.Common")]
    public class ProcessEBPPMarkAsPaidRequest : SecureVirtualTerminalWebServiceRequest
    {
    }

    [DataContract(Name = "GetRestaurantTrxRequest", Namespace = "http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTerminal.v6.Common")]
    public class GetRestaurantTrxRequest : SecureVirtualTerminalWebServiceRequest
    {
    }

    [DataContract(Name = "GetAdditionalInformationTrxRequest", Namespace = "http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTerminal.v6.Common")]
    public class GetAdditionalInformationTrxRequest : SecureVirtualTerminalWebServiceRequest
    {
    }

    [DataContract(Name = "GetGenericLogIndustryProductsTrxRequest", Namespace = "http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTerminal.v6.Common")]
    public class GetGenericLogIndustryProductsTrxRequest : SecureVirtualTerminalWebServiceRequest
    {
    }

    /// <summary>
    /// The serializer matches on the Name string, not the class name. The class may be renamed, but
    /// the Name value must keep its exact spelling.
    /// </summary>
    [DataContract(Name = "GetLevelIIIInvoiceTrxRequest", Namespace = "http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTerminal.v6.Common")]
    public class GetLevelIIIInvoiceTrxRequest : SecureVirtualTerminalWebServiceRequest
    {
    }

    [DataContract(Name = "GetFleetCardInvoiceTrxRequest", Namespace = "http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTerminal.v6.Common")]
    public class GetFleetCardInvoiceTrxRequest : SecureVirtualTerminalWebServiceRequest
    {
    }

    [DataContract(Name = "ProcessPayPalRequest", Namespace = "http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTerminal.v6.Common")]
    public class ProcessPayPalRequest : SecureVirtualTerminalWebServiceRequest
    {
    }

    [DataContract(Name = "ProcessCashRequest", Namespace = "http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTerminal.v6.Common")]
    public class ProcessCashRequest : SecureVirtualTerminalWebServiceRequest
    {
    }

    [DataContract(Name = "GetPayPalTrxRequest", Namespace = "http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTerminal.v6.Common")]
    public class GetPayPalTrxRequest : SecureVirtualTerminalWebServiceRequest
    {
    }

    [DataContract(Name = "GetRecurringTokenTypeRequest", Namespace = "http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTerminal.v6.Common")]
    public class GetRecurringTokenTypeRequest : SecureVirtualTerminalWebServiceRequest
    {
    }

    /// <summary>
    /// The request type is singular while its operation, GetFleetProductCodes, is plural. Only the
    /// operation signature binds them, not the names.
    /// </summary>
    [DataContract(Name = "GetFleetProductCodeRequest", Namespace = "http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTerminal.v6.Common")]
    public class GetFleetProductCodeRequest : SecureVirtualTerminalWebServiceRequest
    {
    }

    [DataContract(Name = "GetDepositTrxRequest", Namespace = "http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTerminal.v6.Common")]
    public class GetDepositTrxRequest : SecureVirtualTerminalWebServiceRequest
    {
    }

    [DataContract(Name = "GetCashTrxRequest", Namespace = "http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTerminal.v6.Common")]
    public class GetCashTrxRequest : SecureVirtualTerminalWebServiceRequest
    {
    }

    /// <summary>
    /// GetDonationsRequest is taken by the GetDonationsTrx operation, whose name differs from the
    /// type's; only the signature links them.
    /// </summary>
    [DataContract(Name = "GetDonationsRequest", Namespace = "http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTerminal.v6.Common")]
    public class GetDonationsRequest : SecureVirtualTerminalWebServiceRequest
    {
    }

    /// <summary>
    /// ProcessRecurringSaleRequest is a separate contract from ProcessCardRecurringSaleRequest
    /// below and derives from neither it nor ProcessCardRequest. It cannot be passed to
    /// ProcessCard.
    /// </summary>
    [DataContract(Name = "ProcessRecurringSaleRequest", Namespace = "http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTerminal.v6.Common")]
    public class ProcessRecurringSaleRequest : SecureVirtualTerminalWebServiceRequest
    {
    }

    /// <summary>
    /// Derives from ProcessCardRequest, so an instance can be passed to the ProcessCard operation.
    /// The serializer writes the inherited members first, then this type's own in alphabetical
    /// order, and marks the element with xsi:type naming this contract.
    /// </summary>
    [DataContract(Name = "ProcessCardRecurringSaleRequest", Namespace = "http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTerminal.v6.Common")]
    public class ProcessCardRecurringSaleRequest : ProcessCardRequest
    {
        /// <summary>
        /// These members reuse names from ProcessCreditCardRequest but belong to a different
        /// contract. A change to one type does not carry over to the other.
        /// </summary>
        [DataMember]
        public decimal Amount { get; set; }

        [DataMember]
        public string CardExpirationDate { get; set; }

        [DataMember]
        public string CurrencyCode { get; set; }

        [DataMember]
        public string CustomerBillingAddress { get; set; }

        [DataMember]
        public string CustomerCode { get; set; }

        [DataMember]
        public string CustomerEmailAddress { get; set; }

        [DataMember]
        public string CustomerZipCode { get; set; }

        [DataMember]
        public string InvoiceNumber { get; set; }

        /// <summary>
        /// This contract carries RecurringSaleTokenId and has no CardNumber, CardVerificationNumber
        /// or NameOnCard member, so card details cannot be sent with it.
        /// </summary>
        [DataMember]
        public string RecurringSaleTokenId { get; set; }

        [DataMember]
        public string TransactionType { get; set; }
    }

    /// <summary>
    /// ProcessCardResponse and ProcessCreditCardResponse have the same members but different
    /// contract names. Each reply is read as the type its operation declares, so a ProcessCard
    /// reply becomes a ProcessCardResponse.
    /// </summary>
    [DataContract(Name = "ProcessCardResponse", Namespace = "http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTerminal.v6.Common")]
    public class ProcessCardResponse : VirtualTerminalWebServiceResponse
    {
        /// <summary>
        /// The element name comes from the property name, so the spelling AutorizationNumber must
        /// stay as it is. Changing it would leave the property unset after deserialization, because
        /// the reply element would no longer match.
        /// </summary>
        [DataMember]
        public string AutorizationNumber { get; set; }

        /// <summary>
        /// The DataContractSerializer reads members in this alphabetical order and can skip an
        /// element that arrives out of sequence. The reply must therefore list AutorizationNumber
        /// before ReferenceNumber for both to be filled.
        /// </summary>
        [DataMember]
        public string ReferenceNumber { get; set; }
    }

    /// <summary>
    /// Returned by ProcessCreditCard. The outcome is carried in the inherited Result and Message;
    /// the two members below hold the authorization and reference values.
    /// </summary>
    [DataContract(Name = "ProcessCreditCardResponse", Namespace = "http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTerminal.v6.Common")]
    public class ProcessCreditCardResponse : VirtualTerminalWebServiceResponse
    {
        [DataMember]
        public string AutorizationNumber { get; set; }

        [DataMember]
        public string ReferenceNumber { get; set; }
    }

    /// <summary>
    /// This and the response contracts that follow add no members, so only the inherited Message
    /// and Result can be read from them. Any other element in such a reply is skipped during
    /// deserialization.
    /// </summary>
    [DataContract(Name = "ProcessDebitCardResponse", Namespace = "http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTerminal.v6.Common")]
    public class ProcessDebitCardResponse : VirtualTerminalWebServiceResponse
    {
    }

    [DataContract(Name = "ProcessSignatureResponse", Namespace = "http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTerminal.v6.Common")]
    public class ProcessSignatureResponse : VirtualTerminalWebServiceResponse
    {
    }

    /// <summary>
    /// GetCardTrxResponse is the reply type of both GetCardTrx and GetCardTrx2.
    /// </summary>
    [DataContract(Name = "GetCardTrxResponse", Namespace = "http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTerminal.v6.Common")]
    public class GetCardTrxResponse : VirtualTerminalWebServiceResponse
    {
    }

    [DataContract(Name = "ProcessSettlementResponse", Namespace = "http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTerminal.v6.Common")]
    public class ProcessSettlementResponse : VirtualTerminalWebServiceResponse
    {
    }

    [DataContract(Name = "ProcessSynchronizeResponse", Namespace = "http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTerminal.v6.Common")]
    public class ProcessSynchronizeResponse : VirtualTerminalWebServiceResponse
    {
    }

    /// <summary>
    /// GetTrxResponse is likewise the reply type of both GetTrx and GetTrx2.
    /// </summary>
    [DataContract(Name = "GetTrxResponse", Namespace = "http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTerminal.v6.Common")]
    public class GetTrxResponse : VirtualTerminalWebServiceResponse
    {
    }

    [DataContract(Name = "SendAuthFormEmailResponse", Namespace = "http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTerminal.v6.Common")]
    public class SendAuthFormEmailResponse : VirtualTerminalWebServiceResponse
    {
    }

    [DataContract(Name = "SendEmailResponse", Namespace = "http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTerminal.v6.Common")]
    public class SendEmailResponse : VirtualTerminalWebServiceResponse
    {
    }

    [DataContract(Name = "PendingInvoiceResponse", Namespace = "http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTerminal.v6.Common")]
    public class PendingInvoiceResponse : VirtualTerminalWebServiceResponse
    {
    }

    [DataContract(Name = "GetEBPPInvoiceResponse", Namespace = "http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTerminal.v6.Common")]
    public class GetEBPPInvoiceResponse : VirtualTerminalWebServiceResponse
    {
    }

    [DataContract(Name = "ProcessEBPPMarkAsPaidResponse", Namespace = "http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTerminal.v6.Common")]
    public class ProcessEBPPMarkAsPaidResponse : VirtualTerminalWebServiceResponse
    {
    }

    /// <summary>
    /// The reply type is named GetRestaurantTrxResponse although its operation is
    /// ProcessGetRestaurantTrx. On the wire the body element follows this contract Name, while the
    /// operation's ReplyAction identifies the message.
    /// </summary>
    [DataContract(Name = "GetRestaurantTrxResponse", Namespace = "http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTerminal.v6.Common")]
    public class GetRestaurantTrxResponse : VirtualTerminalWebServiceResponse
    {
    }

    [DataContract(Name = "GetAdditionalInformationTrxResponse", Namespace = "http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTerminal.v6.Common")]
    public class GetAdditionalInformationTrxResponse : VirtualTerminalWebServiceResponse
    {
    }

    [DataContract(Name = "GetGenericLogIndustryProductsTrxResponse", Namespace = "http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTerminal.v6.Common")]
    public class GetGenericLogIndustryProductsTrxResponse : VirtualTerminalWebServiceResponse
    {
    }

    [DataContract(Name = "GetLevelIIIInvoiceTrxResponse", Namespace = "http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTerminal.v6.Common")]
    public class GetLevelIIIInvoiceTrxResponse : VirtualTerminalWebServiceResponse
    {
    }

    [DataContract(Name = "GetFleetCardInvoiceTrxResponse", Namespace = "http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTerminal.v6.Common")]
    public class GetFleetCardInvoiceTrxResponse : VirtualTerminalWebServiceResponse
    {
    }

    [DataContract(Name = "ProcessPayPalResponse", Namespace = "http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTerminal.v6.Common")]
    public class ProcessPayPalResponse : VirtualTerminalWebServiceResponse
    {
    }

    [DataContract(Name = "ProcessCashResponse", Namespace = "http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTerminal.v6.Common")]
    public class ProcessCashResponse : VirtualTerminalWebServiceResponse
    {
    }

    [DataContract(Name = "GetPayPalTrxResponse", Namespace = "http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTerminal.v6.Common")]
    public class GetPayPalTrxResponse : VirtualTerminalWebServiceResponse
    {
    }

    /// <summary>
    /// Returned by GetRecurringTokenType and, like its neighbours, exposes nothing but Message and
    /// Result.
    /// </summary>
    [DataContract(Name = "GetRecurringTokenTypeResponse", Namespace = "http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTerminal.v6.Common")]
    public class GetRecurringTokenTypeResponse : VirtualTerminalWebServiceResponse
    {
    }

    [DataContract(Name = "GetFleetProductCodeResponse", Namespace = "http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTerminal.v6.Common")]
    public class GetFleetProductCodeResponse : VirtualTerminalWebServiceResponse
    {
    }

    [DataContract(Name = "GetDepositTrxResponse", Namespace = "http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTerminal.v6.Common")]
    public class GetDepositTrxResponse : VirtualTerminalWebServiceResponse
    {
    }

    [DataContract(Name = "GetCashTrxResponse", Namespace = "http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTerminal.v6.Common")]
    public class GetCashTrxResponse : VirtualTerminalWebServiceResponse
    {
    }

    /// <summary>
    /// GetDonationsResponse is the reply of the GetDonationsTrx operation; the operation name and
    /// type name differ, and only the interface signature pairs them.
    /// </summary>
    [DataContract(Name = "GetDonationsResponse", Namespace = "http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTerminal.v6.Common")]
    public class GetDonationsResponse : VirtualTerminalWebServiceResponse
    {
    }
}
