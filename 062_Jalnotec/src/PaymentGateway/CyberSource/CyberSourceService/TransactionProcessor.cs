// The CyberSource transaction processor's SOAP types (generated proxy types) that the gateway uses
// and no file holds, with the members its callers use, and the client that sends them.
namespace Jalnotec.PaymentGateway.CyberSource.CyberSourceService
{
    using System;
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    using System.Threading.Tasks;
    using System.Xml.Serialization;
    using Jalnotec.Common.Providers;

    /// <summary>
    /// XmlSerializer writes each property below as a child element of the same name in this
    /// namespace, in member order. A property left null is left out of the request, so callers set
    /// only the fields and service nodes a transaction needs.
    /// </summary>
    [XmlType(Namespace = "urn:schemas-cybersource-com:transaction-data-1.110")]
    public class RequestMessage
    {
        public string merchantID { get; set; }

        public string merchantReferenceCode { get; set; }

        public string clientLibrary { get; set; }

        public string clientLibraryVersion { get; set; }

        public string clientEnvironment { get; set; }

        public string deviceFingerprintID { get; set; }

        public BillTo billTo { get; set; }

        public ShipTo shipTo { get; set; }

        /// <summary>
        /// Each array entry becomes its own item element directly under the request, with no
        /// wrapping element around them; a null array writes no item elements at all.
        /// </summary>
        [XmlElement("item")]
        public Item[] item { get; set; }

        public PurchaseTotals purchaseTotals { get; set; }

        public Card card { get; set; }

        public RecurringSubscriptionInfo recurringSubscriptionInfo { get; set; }

        /// <summary>
        /// Each service property is a separate element; only the service objects a caller assigns
        /// are written, and any number of them can be set on one request.
        /// </summary>
        public CCAuthService ccAuthService { get; set; }

        public CCCaptureService ccCaptureService { get; set; }

        public CCCreditService ccCreditService { get; set; }

        public CCAuthReversalService ccAuthReversalService { get; set; }

        public VoidService voidService { get; set; }

        public PaySubscriptionCreateService paySubscriptionCreateService { get; set; }

        public PaySubscriptionRetrieveService paySubscriptionRetrieveService { get; set; }

        public PaySubscriptionDeleteService paySubscriptionDeleteService { get; set; }

        public string orderRequestToken { get; set; }
    }

    /// <summary>
    /// The service's reply is read into these properties by element name, and an element absent
    /// from the reply leaves its property null. decision and reasonCode stay strings, so callers
    /// compare text, not numbers.
    /// </summary>
    [XmlType(Namespace = "urn:schemas-cybersource-com:transaction-data-1.110")]
    public class ReplyMessage
    {
        public string merchantReferenceCode { get; set; }

        public string requestID { get; set; }

        public string decision { get; set; }

        public string reasonCode { get; set; }

        /// <summary>
        /// Each repeated missingField element in the reply becomes one entry of this array, in the
        /// order the reply lists them; invalidField below works the same way.
        /// </summary>
        [XmlElement("missingField")]
        public string[] missingField { get; set; }

        [XmlElement("invalidField")]
        public string[] invalidField { get; set; }

        public string requestToken { get; set; }

        public PaySubscriptionCreateReply paySubscriptionCreateReply { get; set; }

        public PaySubscriptionRetrieveReply paySubscriptionRetrieveReply { get; set; }
    }

    [XmlType(Namespace = "urn:schemas-cybersource-com:transaction-data-1.110")]
    public class BillTo
    {
        public string firstName { get; set; }

        public string middleName { get; set; }

        public string lastName { get; set; }

        public string company { get; set; }

        public string street1 { get; set; }

        public string street2 { get; set; }

        public string city { get; set; }

        public string state { get; set; }

        public string postalCode { get; set; }

        public string country { get; set; }

        public string phoneNumber { get; set; }

        public string email { get; set; }

        public string ipAddress { get; set; }
    }

    [XmlType(Namespace = "urn:schemas-cybersource-com:transaction-data-1.110")]
    public class Item
    {
        /// <summary>
        /// Written as an id attribute on the item element, not as a child element. unitPrice and
        /// quantity are strings, so they go out exactly as the caller formats them.
        /// </summary>
        [XmlAttribute]
        public string id { get; set; }
        public string unitPrice { get; set; }

        public string quantity { get; set; }

        public string productCode { get; set; }

        public string productName { get; set; }

        public string productSKU { get; set; }
    }

    [XmlType(Namespace = "urn:schemas-cybersource-com:transaction-data-1.110")]
    public class RecurringSubscriptionInfo
    {
        public string subscriptionID { get; set; }

        public string frequency { get; set; }
    }

    [XmlType(Namespace = "urn:schemas-cybersource-com:transaction-data-1.110")]
    public class CCAuthService
    {
        /// <summary>
        /// run is written as an attribute of the ccAuthService element, and that element exists
        /// only when this object is assigned to RequestMessage.ccAuthService; a null run leaves the
        /// attribute out.
        /// </summary>
        [XmlAttribute]
        public string run { get; set; }
    }

    [XmlType(Namespace = "urn:schemas-cybersource-com:transaction-data-1.110")]
    public class CCCaptureService
    {
        [XmlAttribute]
        public string run { get; set; }
        public string authRequestID { get; set; }

        public string authRequestToken { get; set; }
    }

    [XmlType(Namespace = "urn:schemas-cybersource-com:transaction-data-1.110")]
    public class CCCreditService
    {
        [XmlAttribute]
        public string run { get; set; }
        public string captureRequestID { get; set; }

        public string captureRequestToken { get; set; }
    }

    [XmlType(Namespace = "urn:schemas-cybersource-com:transaction-data-1.110")]
    public class CCAuthReversalService
    {
        [XmlAttribute]
        public string run { get; set; }
        public string authRequestID { get; set; }

        public string authRequestToken { get; set; }
    }

    [XmlType(Namespace = "urn:schemas-cybersource-com:transaction-data-1.110")]
    public class VoidService
    {
        [XmlAttribute]
        public string run { get; set; }
        public string voidRequestID { get; set; }

        public string voidRequestToken { get; set; }
    }

    [XmlType(Namespace = "urn:schemas-cybersource-com:transaction-data-1.110")]
    public class PaySubscriptionCreateService
    {
        [XmlAttribute]
        public string run { get; set; }
    }

    [XmlType(Namespace = "urn:schemas-cybersource-com:transaction-data-1.110")]
    public class PaySubscriptionRetrieveService
    {
        [XmlAttribute]
        public string run { get; set; }
    }

    [XmlType(Namespace = "urn:schemas-cybersource-com:transaction-data-1.110")]
    public class PaySubscriptionDeleteService
    {
        [XmlAttribute]
        public string run { get; set; }
    }

    [XmlType(Namespace = "urn:schemas-cybersource-com:transaction-data-1.110")]
    public class PaySubscriptionCreateReply
    {
        public string reasonCode { get; set; }

        public string subscriptionID { get; set; }
    }

    [XmlType(Namespace = "urn:schemas-cybersource-com:transaction-data-1.110")]
    public class PaySubscriptionRetrieveReply
    {
        public string reasonCode { get; set; }

        public string subscriptionID { get; set; }

        public string cardAccountNumber { get; set; }

        public string cardExpirationMonth { get; set; }

        public string cardExpirationYear { get; set; }
    }

    /// <summary>
    /// Unwrapped message contract: the SOAP body holds the requestMessage element itself, with no
    /// operation-named wrapper. Its element name comes from the field name and its namespace from
    /// the attribute.
    /// </summary>
    [MessageContract(IsWrapped = false)]
    public class inputMessageIn
    {
        [MessageBodyMember(Namespace = "urn:schemas-cybersource-com:transaction-data-1.110", Order = 0)]
        public RequestMessage requestMessage;

        public inputMessageIn()
        {
        }

        public inputMessageIn(RequestMessage requestMessage)
        {
            this.requestMessage = requestMessage;
        }
    }

    /// <summary>
    /// The reply body is also unwrapped: its replyMessage element in the transaction-data namespace
    /// is read straight into this field.
    /// </summary>
    [MessageContract(IsWrapped = false)]
    public class outputMessageOut
    {
        [MessageBodyMember(Namespace = "urn:schemas-cybersource-com:transaction-data-1.110", Order = 0)]
        public ReplyMessage replyMessage;
    }

    /// <summary>
    /// The transaction processor's client. It calls the service through a synchronous form of
    /// ITransactionProcessor (Mono's WCF reads a task operation's message contract as a data
    /// contract named after the method). App setting PaymentGateway.CyberSource.Url, when it is a
    /// plain http address (a local stand-in), takes no WCF security: Mono's WCF lacks message
    /// credentials.
    /// </summary>
    public class TransactionProcessorClient : ClientBase<TransactionProcessorClient.ITransactionProcessorSync>, ITransactionProcessor
    {
        /// <summary>
        /// Every instance gets a new binding from CreateBinding plus the fixed endpoint address
        /// here. The app setting chooses only the binding's security mode, not the address called.
        /// </summary>
        public TransactionProcessorClient()
            : base(CreateBinding(), new EndpointAddress("https://ics2wstesta.ic3.com/commerce/1.x/transactionProcessor"))
        {
        }

        /// <summary>
        /// Name is set so the contract presents as ITransactionProcessor in the service's
        /// namespace, even though this interface has another C# name.
        /// </summary>
        [ServiceContract(Namespace = "urn:schemas-cybersource-com:transaction-data:TransactionProcessor", Name = "ITransactionProcessor")]
        public interface ITransactionProcessorSync
        {
            /// <summary>
            /// The SOAP action header is runTransaction, and ReplyAction "*" accepts a reply
            /// carrying any action. SupportFaults has XmlSerializer read declared faults.
            /// </summary>
            [OperationContract(Action = "runTransaction", ReplyAction = "*")]
            [XmlSerializerFormat(SupportFaults = true)]
            outputMessageOut runTransaction(inputMessageIn request);
        }

        /// <summary>
        /// Runs the blocking channel call on a thread-pool thread. ClientBase creates Channel on
        /// its first use. Faults and communication errors are stored in the task and rethrown on
        /// await. There is no cancellation: the call ends by reply or by the binding's timeout.
        /// </summary>
        public Task<outputMessageOut> runTransactionAsync(inputMessageIn request) => Task.Run(() => this.Channel.runTransaction(request));

        /// <summary>
        /// Wraps a bare RequestMessage in the unwrapped contract and defers to the overload above.
        /// </summary>
        public Task<outputMessageOut> runTransactionAsync(RequestMessage requestMessage) => this.runTransactionAsync(new inputMessageIn(requestMessage));

        /// <summary>
        /// Builds a new BasicHttpBinding for each client. A setting whose scheme is http gives
        /// Security mode None. An https setting, or no setting at all (null), gives
        /// TransportWithMessageCredential. A setting that is not an absolute URI makes new Uri
        /// throw, and that fails the client's constructor.
        /// </summary>
        private static Binding CreateBinding()
        {
            var url = AppSettingProvider.Current["PaymentGateway.CyberSource.Url"];
            var plain = url != null && new Uri(url).Scheme == Uri.UriSchemeHttp;
            // MaxReceivedMessageSize is Int32.MaxValue, the largest value the binding accepts, so
            // no reply is rejected for its size.
            return new BasicHttpBinding
            {
                Security = new BasicHttpSecurity { Mode = plain ? BasicHttpSecurityMode.None : BasicHttpSecurityMode.TransportWithMessageCredential },
                MaxReceivedMessageSize = 2147483647
            };
        }
    }
}
