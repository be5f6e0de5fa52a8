// The Express account (services) service's types that the gateway and 060's generated ExpressSoapClient
// use and no file held, written from them: the operations' message contracts, the data types with the
// members the gateway sets and reads (the others only named), and the port type's synchronous form,
// the client's channel (Mono's WCF reads a task operation's message contract as a data contract named
// after the method); the extensions give the client the task forms it calls.
namespace Jalnotec.PaymentGateway.VantivExpress.VantivExpressAccountService
{
    using System.ServiceModel;
    using System.Threading.Tasks;
    using System.Xml.Serialization;

    /// <summary>
    /// Sent first in every request message. XmlElement Order fixes the element sequence as
    /// AccountID, AccountToken, AcceptorID, whatever order reflection lists the properties in.
    /// </summary>
    [XmlType(Namespace = "https://services.elementexpress.com")]
    public class Credentials
    {
        [XmlElement(Order = 0)]
        public string AccountID { get; set; }

        [XmlElement(Order = 1)]
        public string AccountToken { get; set; }

        [XmlElement(Order = 2)]
        public string AcceptorID { get; set; }
    }

    /// <summary>
    /// Card details held as strings. The month and year are written exactly as given, with no
    /// formatting applied by these types, and null members are left out.
    /// </summary>
    [XmlType(Namespace = "https://services.elementexpress.com")]
    public class Card
    {
        [XmlElement(Order = 0)]
        public string CardNumber { get; set; }

        [XmlElement(Order = 1)]
        public string ExpirationMonth { get; set; }

        [XmlElement(Order = 2)]
        public string ExpirationYear { get; set; }

        [XmlElement(Order = 3)]
        public string CVV { get; set; }
    }

    /// <summary>
    /// Identifies a stored payment account; it is sent in the delete and auto-update requests and
    /// read back inside Response.
    /// </summary>
    [XmlType(Namespace = "https://services.elementexpress.com")]
    public class PaymentAccount
    {
        [XmlElement(Order = 0)]
        public string PaymentAccountID { get; set; }

        /// <summary>
        /// A value type, so it is always written; left unset, it goes out as UseDefault, the first
        /// member.
        /// </summary>
        [XmlElement(Order = 1)]
        public PaymentAccountType PaymentAccountType { get; set; }

        [XmlElement(Order = 2)]
        public string PaymentAccountReferenceNumber { get; set; }
    }

    /// <summary>
    /// A query filter that carries only the account id; PaymentAccountQueryRequest sends it in
    /// place of a full PaymentAccount.
    /// </summary>
    [XmlType(Namespace = "https://services.elementexpress.com")]
    public class PaymentAccountParameters
    {
        [XmlElement(Order = 0)]
        public string PaymentAccountID { get; set; }
    }

    /// <summary>
    /// The result block every reply message carries in its response member. All of its codes and
    /// messages are strings, so callers compare text rather than numbers.
    /// </summary>
    [XmlType(Namespace = "https://services.elementexpress.com")]
    public class Response
    {
        [XmlElement(Order = 0)]
        public string ExpressResponseCode { get; set; }

        [XmlElement(Order = 1)]
        public string ExpressResponseMessage { get; set; }

        [XmlElement(Order = 2)]
        public string ServicesID { get; set; }

        /// <summary>
        /// Filled only when the reply contains an account element; otherwise it stays null.
        /// </summary>
        [XmlElement(Order = 3)]
        public PaymentAccount PaymentAccount { get; set; }

        /// <summary>
        /// A single string; these types do not parse any structure it may hold.
        /// </summary>
        [XmlElement(Order = 4)]
        public string QueryData { get; set; }
    }

    /// <summary>
    /// A key and value pair passed in the extendedParameters array of each request.
    /// </summary>
    [XmlType(Namespace = "https://services.elementexpress.com")]
    public class ExtendedParameters
    {
        [XmlElement(Order = 0)]
        public string Key { get; set; }

        /// <summary>
        /// Typed as object, so XmlSerializer writes the runtime type with an xsi:type attribute; a
        /// value whose type the serializer does not know cannot be written.
        /// </summary>
        [XmlElement(Order = 1)]
        public object Value { get; set; }
    }

    /// <summary>
    /// Has no members, so an instance is written as an empty element and the content of a received
    /// element is ignored. The same holds for Token, DemandDepositAccount, Paging,
    /// ScheduledTaskParameters and TokenCreateResponse.
    /// </summary>
    [XmlType(Namespace = "https://services.elementexpress.com")]
    public class Terminal
    {
    }

    [XmlType(Namespace = "https://services.elementexpress.com")]
    public class Token
    {
    }

    [XmlType(Namespace = "https://services.elementexpress.com")]
    public class DemandDepositAccount
    {
    }

    [XmlType(Namespace = "https://services.elementexpress.com")]
    public class Paging
    {
    }

    [XmlType(Namespace = "https://services.elementexpress.com")]
    public class ScheduledTaskParameters
    {
    }

    [XmlType(Namespace = "https://services.elementexpress.com")]
    public class TokenCreateResponse
    {
    }

    /// <summary>
    /// XmlSerializer writes and reads member names, so a received PaymentAccountType other than
    /// UseDefault or CreditCard makes deserialization throw.
    /// </summary>
    [XmlType(Namespace = "https://services.elementexpress.com")]
    public enum PaymentAccountType
    {
        UseDefault,
        CreditCard,
    }

    /// <summary>
    /// This enum, like RunFrequency, ReversalType, ReversalReason and MarketCode, has only
    /// UseDefault, so it can send only that value, and any other received value fails to
    /// deserialize.
    /// </summary>
    [XmlType(Namespace = "https://services.elementexpress.com")]
    public enum StatusType
    {
        UseDefault,
    }

    [XmlType(Namespace = "https://services.elementexpress.com")]
    public enum RunFrequency
    {
        UseDefault,
    }

    [XmlType(Namespace = "https://services.elementexpress.com")]
    public enum ReversalType
    {
        UseDefault,
    }

    [XmlType(Namespace = "https://services.elementexpress.com")]
    public enum ReversalReason
    {
        UseDefault,
    }

    [XmlType(Namespace = "https://services.elementexpress.com")]
    public enum MarketCode
    {
        UseDefault,
    }

    /// <summary>
    /// Message contract for the PaymentAccountDelete call. IsWrapped puts the body members inside a
    /// PaymentAccountDelete element in the service namespace, in the sequence their Order values
    /// give.
    /// </summary>
    [MessageContract(WrapperName = "PaymentAccountDelete", WrapperNamespace = "https://services.elementexpress.com", IsWrapped = true)]
    public class PaymentAccountDeleteRequest
    {
        /// <summary>
        /// Public fields rather than properties, which MessageBodyMember accepts equally; every
        /// request here begins with credentials and then application.
        /// </summary>
        [MessageBodyMember(Namespace = "https://services.elementexpress.com", Order = 0)]
        public Credentials credentials;

        [MessageBodyMember(Namespace = "https://services.elementexpress.com", Order = 1)]
        public Application application;

        /// <summary>
        /// Sent as a whole PaymentAccount, with its type and reference number as well as the id.
        /// </summary>
        [MessageBodyMember(Namespace = "https://services.elementexpress.com", Order = 2)]
        public PaymentAccount paymentAccount;

        /// <summary>
        /// IsNullable false on the array items means a null entry in the array is skipped instead
        /// of being written as a nil element.
        /// </summary>
        [MessageBodyMember(Namespace = "https://services.elementexpress.com", Order = 3)]
        [XmlArrayItem(IsNullable = false)]
        public ExtendedParameters[] extendedParameters;
    }

    /// <summary>
    /// The reply wrapper holds only the shared Response block, so the outcome of the delete is read
    /// from its ExpressResponseCode and ExpressResponseMessage.
    /// </summary>
    [MessageContract(WrapperName = "PaymentAccountDeleteResponse", WrapperNamespace = "https://services.elementexpress.com", IsWrapped = true)]
    public class PaymentAccountDeleteResponse
    {
        [MessageBodyMember(Namespace = "https://services.elementexpress.com", Order = 0)]
        public Response response;
    }

    /// <summary>
    /// Same layout as the delete request, except that the third member is a
    /// PaymentAccountParameters filter rather than a PaymentAccount.
    /// </summary>
    [MessageContract(WrapperName = "PaymentAccountQuery", WrapperNamespace = "https://services.elementexpress.com", IsWrapped = true)]
    public class PaymentAccountQueryRequest
    {
        [MessageBodyMember(Namespace = "https://services.elementexpress.com", Order = 0)]
        public Credentials credentials;

        [MessageBodyMember(Namespace = "https://services.elementexpress.com", Order = 1)]
        public Application application;

        [MessageBodyMember(Namespace = "https://services.elementexpress.com", Order = 2)]
        public PaymentAccountParameters paymentAccountParameters;

        [MessageBodyMember(Namespace = "https://services.elementexpress.com", Order = 3)]
        [XmlArrayItem(IsNullable = false)]
        public ExtendedParameters[] extendedParameters;
    }

    /// <summary>
    /// Like every reply in this set, it exposes only Response, so the result of a query has to be
    /// read from the members of Response.
    /// </summary>
    [MessageContract(WrapperName = "PaymentAccountQueryResponse", WrapperNamespace = "https://services.elementexpress.com", IsWrapped = true)]
    public class PaymentAccountQueryResponse
    {
        [MessageBodyMember(Namespace = "https://services.elementexpress.com", Order = 0)]
        public Response response;
    }

    /// <summary>
    /// Has no selection member at all: credentials, application and extended parameters make up the
    /// whole body, so extendedParameters takes Order 2.
    /// </summary>
    [MessageContract(WrapperName = "PaymentAccountQueryRecordCount", WrapperNamespace = "https://services.elementexpress.com", IsWrapped = true)]
    public class PaymentAccountQueryRecordCountRequest
    {
        [MessageBodyMember(Namespace = "https://services.elementexpress.com", Order = 0)]
        public Credentials credentials;

        [MessageBodyMember(Namespace = "https://services.elementexpress.com", Order = 1)]
        public Application application;

        [MessageBodyMember(Namespace = "https://services.elementexpress.com", Order = 2)]
        [XmlArrayItem(IsNullable = false)]
        public ExtendedParameters[] extendedParameters;
    }

    [MessageContract(WrapperName = "PaymentAccountQueryRecordCountResponse", WrapperNamespace = "https://services.elementexpress.com", IsWrapped = true)]
    public class PaymentAccountQueryRecordCountResponse
    {
        [MessageBodyMember(Namespace = "https://services.elementexpress.com", Order = 0)]
        public Response response;
    }

    /// <summary>
    /// Adds a Paging member, but Paging has no members here, so when it is set it can only be sent
    /// as an empty element.
    /// </summary>
    [MessageContract(WrapperName = "PaymentAccountQueryTokenReport", WrapperNamespace = "https://services.elementexpress.com", IsWrapped = true)]
    public class PaymentAccountQueryTokenReportRequest
    {
        [MessageBodyMember(Namespace = "https://services.elementexpress.com", Order = 0)]
        public Credentials credentials;

        [MessageBodyMember(Namespace = "https://services.elementexpress.com", Order = 1)]
        public Application application;

        [MessageBodyMember(Namespace = "https://services.elementexpress.com", Order = 2)]
        public Paging paging;

        [MessageBodyMember(Namespace = "https://services.elementexpress.com", Order = 3)]
        [XmlArrayItem(IsNullable = false)]
        public ExtendedParameters[] extendedParameters;
    }

    [MessageContract(WrapperName = "PaymentAccountQueryTokenReportResponse", WrapperNamespace = "https://services.elementexpress.com", IsWrapped = true)]
    public class PaymentAccountQueryTokenReportResponse
    {
        [MessageBodyMember(Namespace = "https://services.elementexpress.com", Order = 0)]
        public Response response;
    }

    /// <summary>
    /// Takes a PaymentAccount like the delete request; only the wrapper name,
    /// PaymentAccountAutoUpdate, selects the different operation.
    /// </summary>
    [MessageContract(WrapperName = "PaymentAccountAutoUpdate", WrapperNamespace = "https://services.elementexpress.com", IsWrapped = true)]
    public class PaymentAccountAutoUpdateRequest
    {
        [MessageBodyMember(Namespace = "https://services.elementexpress.com", Order = 0)]
        public Credentials credentials;

        [MessageBodyMember(Namespace = "https://services.elementexpress.com", Order = 1)]
        public Application application;

        [MessageBodyMember(Namespace = "https://services.elementexpress.com", Order = 2)]
        public PaymentAccount paymentAccount;

        [MessageBodyMember(Namespace = "https://services.elementexpress.com", Order = 3)]
        [XmlArrayItem(IsNullable = false)]
        public ExtendedParameters[] extendedParameters;
    }

    [MessageContract(WrapperName = "PaymentAccountAutoUpdateResponse", WrapperNamespace = "https://services.elementexpress.com", IsWrapped = true)]
    public class PaymentAccountAutoUpdateResponse
    {
        [MessageBodyMember(Namespace = "https://services.elementexpress.com", Order = 0)]
        public Response response;
    }

    /// <summary>
    /// The scheduled-task messages follow the same pattern, with a ScheduledTask in the third
    /// position; the delete, update and retry requests differ only in their wrapper names.
    /// </summary>
    [MessageContract(WrapperName = "ScheduledTaskDelete", WrapperNamespace = "https://services.elementexpress.com", IsWrapped = true)]
    public class ScheduledTaskDeleteRequest
    {
        [MessageBodyMember(Namespace = "https://services.elementexpress.com", Order = 0)]
        public Credentials credentials;

        [MessageBodyMember(Namespace = "https://services.elementexpress.com", Order = 1)]
        public Application application;

        /// <summary>
        /// The task to delete, sent as the whole ScheduledTask value.
        /// </summary>
        [MessageBodyMember(Namespace = "https://services.elementexpress.com", Order = 2)]
        public ScheduledTask scheduledTask;

        [MessageBodyMember(Namespace = "https://services.elementexpress.com", Order = 3)]
        [XmlArrayItem(IsNullable = false)]
        public ExtendedParameters[] extendedParameters;
    }

    [MessageContract(WrapperName = "ScheduledTaskDeleteResponse", WrapperNamespace = "https://services.elementexpress.com", IsWrapped = true)]
    public class ScheduledTaskDeleteResponse
    {
        [MessageBodyMember(Namespace = "https://services.elementexpress.com", Order = 0)]
        public Response response;
    }

    /// <summary>
    /// Uses ScheduledTaskParameters as its filter; that type has no members here, so it serializes
    /// empty.
    /// </summary>
    [MessageContract(WrapperName = "ScheduledTaskQuery", WrapperNamespace = "https://services.elementexpress.com", IsWrapped = true)]
    public class ScheduledTaskQueryRequest
    {
        [MessageBodyMember(Namespace = "https://services.elementexpress.com", Order = 0)]
        public Credentials credentials;

        [MessageBodyMember(Namespace = "https://services.elementexpress.com", Order = 1)]
        public Application application;

        [MessageBodyMember(Namespace = "https://services.elementexpress.com", Order = 2)]
        public ScheduledTaskParameters scheduledTaskParameters;

        [MessageBodyMember(Namespace = "https://services.elementexpress.com", Order = 3)]
        [XmlArrayItem(IsNullable = false)]
        public ExtendedParameters[] extendedParameters;
    }

    [MessageContract(WrapperName = "ScheduledTaskQueryResponse", WrapperNamespace = "https://services.elementexpress.com", IsWrapped = true)]
    public class ScheduledTaskQueryResponse
    {
        [MessageBodyMember(Namespace = "https://services.elementexpress.com", Order = 0)]
        public Response response;
    }

    /// <summary>
    /// Same body as the delete and retry requests; the wrapper name ScheduledTaskUpdate is what
    /// tells the service which call this is.
    /// </summary>
    [MessageContract(WrapperName = "ScheduledTaskUpdate", WrapperNamespace = "https://services.elementexpress.com", IsWrapped = true)]
    public class ScheduledTaskUpdateRequest
    {
        [MessageBodyMember(Namespace = "https://services.elementexpress.com", Order = 0)]
        public Credentials credentials;

        [MessageBodyMember(Namespace = "https://services.elementexpress.com", Order = 1)]
        public Application application;

        [MessageBodyMember(Namespace = "https://services.elementexpress.com", Order = 2)]
        public ScheduledTask scheduledTask;

        [MessageBodyMember(Namespace = "https://services.elementexpress.com", Order = 3)]
        [XmlArrayItem(IsNullable = false)]
        public ExtendedParameters[] extendedParameters;
    }

    [MessageContract(WrapperName = "ScheduledTaskUpdateResponse", WrapperNamespace = "https://services.elementexpress.com", IsWrapped = true)]
    public class ScheduledTaskUpdateResponse
    {
        [MessageBodyMember(Namespace = "https://services.elementexpress.com", Order = 0)]
        public Response response;
    }

    /// <summary>
    /// The wrapper name ScheduledTaskRetry selects this call; its body layout matches the update
    /// request member for member.
    /// </summary>
    [MessageContract(WrapperName = "ScheduledTaskRetry", WrapperNamespace = "https://services.elementexpress.com", IsWrapped = true)]
    public class ScheduledTaskRetryRequest
    {
        [MessageBodyMember(Namespace = "https://services.elementexpress.com", Order = 0)]
        public Credentials credentials;

        [MessageBodyMember(Namespace = "https://services.elementexpress.com", Order = 1)]
        public Application application;

        [MessageBodyMember(Namespace = "https://services.elementexpress.com", Order = 2)]
        public ScheduledTask scheduledTask;

        [MessageBodyMember(Namespace = "https://services.elementexpress.com", Order = 3)]
        [XmlArrayItem(IsNullable = false)]
        public ExtendedParameters[] extendedParameters;
    }

    [MessageContract(WrapperName = "ScheduledTaskRetryResponse", WrapperNamespace = "https://services.elementexpress.com", IsWrapped = true)]
    public class ScheduledTaskRetryResponse
    {
        [MessageBodyMember(Namespace = "https://services.elementexpress.com", Order = 0)]
        public Response response;
    }

    /// <summary>
    /// The service contract that the client's channel implements; the Name ExpressSoap, together
    /// with the namespace, gives the contract name the service expects.
    /// </summary>
    [ServiceContract(Namespace = "https://services.elementexpress.com", Name = "ExpressSoap")]
    public interface ExpressSoapSync
    {
        /// <summary>
        /// Action must equal the SOAPAction the service routes on, and ReplyAction "*" accepts a
        /// reply whatever its action header. XmlSerializerFormat makes WCF use XmlSerializer, so
        /// the XmlType, XmlElement and XmlArrayItem attributes above shape the XML, and
        /// SupportFaults lets SOAP faults be read with the same serializer.
        /// </summary>
        [OperationContract(Action = "https://services.elementexpress.com/PaymentAccountCreateWithTransID", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        PaymentAccountCreateWithTransIDResponse PaymentAccountCreateWithTransID(PaymentAccountCreateWithTransIDRequest request);

        /// <summary>
        /// Creates a payment account through its own request and reply contracts; it differs from
        /// the WithTransID form above only in action string and message types.
        /// </summary>
        [OperationContract(Action = "https://services.elementexpress.com/PaymentAccountCreate", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        PaymentAccountCreateResponse PaymentAccountCreate(PaymentAccountCreateRequest request);

        /// <summary>
        /// Its reply contract is TokenCreateResponse1, a different type from the
        /// TokenCreateResponse data class.
        /// </summary>
        [OperationContract(Action = "https://services.elementexpress.com/TokenCreate", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        TokenCreateResponse1 TokenCreate(TokenCreateRequest request);

        [OperationContract(Action = "https://services.elementexpress.com/TokenCreateWithTransID", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        TokenCreateWithTransIDResponse TokenCreateWithTransID(TokenCreateWithTransIDRequest request);

        [OperationContract(Action = "https://services.elementexpress.com/PaymentAccountUpdate", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        PaymentAccountUpdateResponse PaymentAccountUpdate(PaymentAccountUpdateRequest request);

        /// <summary>
        /// Each call blocks the calling thread until the reply arrives or the channel throws.
        /// </summary>
        [OperationContract(Action = "https://services.elementexpress.com/PaymentAccountDelete", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        PaymentAccountDeleteResponse PaymentAccountDelete(PaymentAccountDeleteRequest request);

        /// <summary>
        /// Takes the query request carrying PaymentAccountParameters and returns the reply whose
        /// only member is Response.
        /// </summary>
        [OperationContract(Action = "https://services.elementexpress.com/PaymentAccountQuery", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        PaymentAccountQueryResponse PaymentAccountQuery(PaymentAccountQueryRequest request);

        [OperationContract(Action = "https://services.elementexpress.com/PaymentAccountQueryRecordCount", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        PaymentAccountQueryRecordCountResponse PaymentAccountQueryRecordCount(PaymentAccountQueryRecordCountRequest request);

        [OperationContract(Action = "https://services.elementexpress.com/PaymentAccountQueryTokenReport", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        PaymentAccountQueryTokenReportResponse PaymentAccountQueryTokenReport(PaymentAccountQueryTokenReportRequest request);

        [OperationContract(Action = "https://services.elementexpress.com/PaymentAccountAutoUpdate", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        PaymentAccountAutoUpdateResponse PaymentAccountAutoUpdate(PaymentAccountAutoUpdateRequest request);

        /// <summary>
        /// The scheduled-task operations use the same attribute pattern; only the action string and
        /// the message types change from one to the next.
        /// </summary>
        [OperationContract(Action = "https://services.elementexpress.com/ScheduledTaskDelete", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        ScheduledTaskDeleteResponse ScheduledTaskDelete(ScheduledTaskDeleteRequest request);

        [OperationContract(Action = "https://services.elementexpress.com/ScheduledTaskQuery", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        ScheduledTaskQueryResponse ScheduledTaskQuery(ScheduledTaskQueryRequest request);

        [OperationContract(Action = "https://services.elementexpress.com/ScheduledTaskUpdate", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        ScheduledTaskUpdateResponse ScheduledTaskUpdate(ScheduledTaskUpdateRequest request);

        [OperationContract(Action = "https://services.elementexpress.com/ScheduledTaskRetry", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        ScheduledTaskRetryResponse ScheduledTaskRetry(ScheduledTaskRetryRequest request);
    }

    /// <summary>
    /// Each method wraps the blocking channel call in Task.Run, so the call holds a thread-pool
    /// thread for the whole round trip and cannot be cancelled.
    /// </summary>
    public static class ExpressSoapSyncExtensions
    {
        /// <summary>
        /// A fault or communication error thrown by the channel call is stored in the returned task
        /// and rethrown when the task is awaited.
        /// </summary>
        public static Task<PaymentAccountCreateWithTransIDResponse> PaymentAccountCreateWithTransIDAsync(this ExpressSoapSync channel, PaymentAccountCreateWithTransIDRequest request) => Task.Run(() => channel.PaymentAccountCreateWithTransID(request));

        public static Task<PaymentAccountCreateResponse> PaymentAccountCreateAsync(this ExpressSoapSync channel, PaymentAccountCreateRequest request) => Task.Run(() => channel.PaymentAccountCreate(request));

        /// <summary>
        /// Returns a task of TokenCreateResponse1, matching the reply contract of the channel
        /// operation.
        /// </summary>
        public static Task<TokenCreateResponse1> TokenCreateAsync(this ExpressSoapSync channel, TokenCreateRequest request) => Task.Run(() => channel.TokenCreate(request));

        public static Task<TokenCreateWithTransIDResponse> TokenCreateWithTransIDAsync(this ExpressSoapSync channel, TokenCreateWithTransIDRequest request) => Task.Run(() => channel.TokenCreateWithTransID(request));

        public static Task<PaymentAccountUpdateResponse> PaymentAccountUpdateAsync(this ExpressSoapSync channel, PaymentAccountUpdateRequest request) => Task.Run(() => channel.PaymentAccountUpdate(request));

        /// <summary>
        /// The channel must stay open until the task finishes, because the call runs later on the
        /// pool thread, not at the moment this method returns.
        /// </summary>
        public static Task<PaymentAccountDeleteResponse> PaymentAccountDeleteAsync(this ExpressSoapSync channel, PaymentAccountDeleteRequest request) => Task.Run(() => channel.PaymentAccountDelete(request));

        public static Task<PaymentAccountQueryResponse> PaymentAccountQueryAsync(this ExpressSoapSync channel, PaymentAccountQueryRequest request) => Task.Run(() => channel.PaymentAccountQuery(request));

        public static Task<PaymentAccountQueryRecordCountResponse> PaymentAccountQueryRecordCountAsync(this ExpressSoapSync channel, PaymentAccountQueryRecordCountRequest request) => Task.Run(() => channel.PaymentAccountQueryRecordCount(request));

        public static Task<PaymentAccountQueryTokenReportResponse> PaymentAccountQueryTokenReportAsync(this ExpressSoapSync channel, PaymentAccountQueryTokenReportRequest request) => Task.Run(() => channel.PaymentAccountQueryTokenReport(request));

        public static Task<PaymentAccountAutoUpdateResponse> PaymentAccountAutoUpdateAsync(this ExpressSoapSync channel, PaymentAccountAutoUpdateRequest request) => Task.Run(() => channel.PaymentAccountAutoUpdate(request));

        public static Task<ScheduledTaskDeleteResponse> ScheduledTaskDeleteAsync(this ExpressSoapSync channel, ScheduledTaskDeleteRequest request) => Task.Run(() => channel.ScheduledTaskDelete(request));

        public static Task<ScheduledTaskQueryResponse> ScheduledTaskQueryAsync(this ExpressSoapSync channel, ScheduledTaskQueryRequest request) => Task.Run(() => channel.ScheduledTaskQuery(request));

        public static Task<ScheduledTaskUpdateResponse> ScheduledTaskUpdateAsync(this ExpressSoapSync channel, ScheduledTaskUpdateRequest request) => Task.Run(() => channel.ScheduledTaskUpdate(request));

        /// <summary>
        /// The lambda captures the request object and reads it only when the task runs, so changing
        /// the request after this method returns may change what is sent.
        /// </summary>
        public static Task<ScheduledTaskRetryResponse> ScheduledTaskRetryAsync(this ExpressSoapSync channel, ScheduledTaskRetryRequest request) => Task.Run(() => channel.ScheduledTaskRetry(request));
    }
}
