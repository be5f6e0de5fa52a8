// The Paymentech gateway's message contracts that no file holds (the program's own generated proxy,
// written from 055's PaymentechGatewayPortTypeClient and PaymentGatewayOrbital): each operation's
// request wraps its element, its answer the element under "return"; the port type's synchronous
// form, which the client's channel is.
namespace Jalnotec.PaymentGateway.Orbital.PaymentechGateway
{
    using System.Runtime.Serialization;
    using System.ServiceModel;
    using System.Threading.Tasks;

    /// <summary>
    /// The wrapped message contract puts a NewOrder wrapper element in Ns.Gateway around the body.
    /// Inside it sits one child element, named after the field below. The class name
    /// NewOrderRequest never appears on the wire; only WrapperName and the field name decide the
    /// XML, so either can be renamed only if the gateway's element names change with it.
    /// </summary>
    [MessageContract(WrapperName = "NewOrder", WrapperNamespace = Ns.Gateway, IsWrapped = true)]
    public class NewOrderRequest
    {
        /// <summary>
        /// Order = 0 puts this part first in the wrapper, and it is the only body part. The field's
        /// own name, newOrderRequest, becomes the child element's local name in Ns.Gateway, so
        /// renaming the field changes what the gateway receives.
        /// </summary>
        [MessageBodyMember(Namespace = Ns.Gateway, Order = 0)]
        public NewOrderRequestElement newOrderRequest;
    }

    /// <summary>
    /// Replies are read the same way: the serializer looks for a NewOrderResponse wrapper in
    /// Ns.Gateway and takes the single child named return from inside it.
    /// </summary>
    [MessageContract(WrapperName = "NewOrderResponse", WrapperNamespace = Ns.Gateway, IsWrapped = true)]
    public class NewOrderResponse
    {
        /// <summary>
        /// The @ lets the C# keyword serve as the field name, so the element read is "return". If
        /// the reply carries no such element, the field stays null, and callers must allow for that
        /// before reading the response element.
        /// </summary>
        [MessageBodyMember(Namespace = Ns.Gateway, Order = 0)]
        public NewOrderResponseElement @return;
    }

    /// <summary>
    /// LogMessage follows the NewOrder shape exactly: a wrapper named after the operation, and one
    /// field whose name is the child element's name.
    /// </summary>
    [MessageContract(WrapperName = "LogMessage", WrapperNamespace = Ns.Gateway, IsWrapped = true)]
    public class LogMessageRequest
    {
        [MessageBodyMember(Namespace = Ns.Gateway, Order = 0)]
        public LogMessageRequestElement logMessageRequest;
    }

    [MessageContract(WrapperName = "LogMessageResponse", WrapperNamespace = Ns.Gateway, IsWrapped = true)]
    public class LogMessageResponse
    {
        [MessageBodyMember(Namespace = Ns.Gateway, Order = 0)]
        public LogMessageResponseElement @return;
    }

    /// <summary>
    /// MarkForCapture sends its element under the child name markForCaptureRequest inside a
    /// MarkForCapture wrapper.
    /// </summary>
    [MessageContract(WrapperName = "MarkForCapture", WrapperNamespace = Ns.Gateway, IsWrapped = true)]
    public class MarkForCaptureRequest
    {
        [MessageBodyMember(Namespace = Ns.Gateway, Order = 0)]
        public MarkForCaptureElement markForCaptureRequest;
    }

    [MessageContract(WrapperName = "MarkForCaptureResponse", WrapperNamespace = Ns.Gateway, IsWrapped = true)]
    public class MarkForCaptureResponse
    {
        [MessageBodyMember(Namespace = Ns.Gateway, Order = 0)]
        public MarkForCaptureResponseElement @return;
    }

    /// <summary>
    /// This operation reuses the child name markForCaptureRequest from MarkForCapture. Only the
    /// MarkForCapture2 wrapper and the element's type tell the two requests apart on the wire.
    /// </summary>
    [MessageContract(WrapperName = "MarkForCapture2", WrapperNamespace = Ns.Gateway, IsWrapped = true)]
    public class MarkForCapture2Request
    {
        [MessageBodyMember(Namespace = Ns.Gateway, Order = 0)]
        public MarkForCapture2Element markForCaptureRequest;
    }

    /// <summary>
    /// The reply is taken from a return element under MarkForCapture2Response, whatever the element
    /// type's own name is.
    /// </summary>
    [MessageContract(WrapperName = "MarkForCapture2Response", WrapperNamespace = Ns.Gateway, IsWrapped = true)]
    public class MarkForCapture2Response
    {
        [MessageBodyMember(Namespace = Ns.Gateway, Order = 0)]
        public MarkForCaptureResponse2Element @return;
    }

    /// <summary>
    /// The wrapper is the short name MFC, and the child is mfcRequest, written in lower case as the
    /// field stands.
    /// </summary>
    [MessageContract(WrapperName = "MFC", WrapperNamespace = Ns.Gateway, IsWrapped = true)]
    public class MFCRequest
    {
        [MessageBodyMember(Namespace = Ns.Gateway, Order = 0)]
        public MFCElement mfcRequest;
    }

    [MessageContract(WrapperName = "MFCResponse", WrapperNamespace = Ns.Gateway, IsWrapped = true)]
    public class MFCResponse
    {
        [MessageBodyMember(Namespace = Ns.Gateway, Order = 0)]
        public MFCResponseElement @return;
    }

    /// <summary>
    /// Reversal and EndOfDay keep the same one-part wrapped shape as every other request here.
    /// </summary>
    [MessageContract(WrapperName = "Reversal", WrapperNamespace = Ns.Gateway, IsWrapped = true)]
    public class ReversalRequest
    {
        [MessageBodyMember(Namespace = Ns.Gateway, Order = 0)]
        public ReversalElement reversalRequest;
    }

    [MessageContract(WrapperName = "ReversalResponse", WrapperNamespace = Ns.Gateway, IsWrapped = true)]
    public class ReversalResponse
    {
        [MessageBodyMember(Namespace = Ns.Gateway, Order = 0)]
        public ReversalResponseElement @return;
    }

    [MessageContract(WrapperName = "EndOfDay", WrapperNamespace = Ns.Gateway, IsWrapped = true)]
    public class EndOfDayRequest
    {
        [MessageBodyMember(Namespace = Ns.Gateway, Order = 0)]
        public EndOfDayElement endOfDayRequest;
    }

    [MessageContract(WrapperName = "EndOfDayResponse", WrapperNamespace = Ns.Gateway, IsWrapped = true)]
    public class EndOfDayResponse
    {
        [MessageBodyMember(Namespace = Ns.Gateway, Order = 0)]
        public EndOfDayResponseElement @return;
    }

    /// <summary>
    /// The four profile requests (add, change, delete, fetch) each wrap their own element type but
    /// share one reply type.
    /// </summary>
    [MessageContract(WrapperName = "ProfileAdd", WrapperNamespace = Ns.Gateway, IsWrapped = true)]
    public class ProfileAddRequest
    {
        [MessageBodyMember(Namespace = Ns.Gateway, Order = 0)]
        public ProfileAddElement profileAddRequest;
    }

    /// <summary>
    /// ProfileAdd, ProfileChange, ProfileDelete and ProfileFetch all answer with
    /// ProfileResponseElement, so a change to that class alters how all four replies are read.
    /// </summary>
    [MessageContract(WrapperName = "ProfileAddResponse", WrapperNamespace = Ns.Gateway, IsWrapped = true)]
    public class ProfileAddResponse
    {
        [MessageBodyMember(Namespace = Ns.Gateway, Order = 0)]
        public ProfileResponseElement @return;
    }

    [MessageContract(WrapperName = "ProfileChange", WrapperNamespace = Ns.Gateway, IsWrapped = true)]
    public class ProfileChangeRequest
    {
        [MessageBodyMember(Namespace = Ns.Gateway, Order = 0)]
        public ProfileChangeElement profileChangeRequest;
    }

    [MessageContract(WrapperName = "ProfileChangeResponse", WrapperNamespace = Ns.Gateway, IsWrapped = true)]
    public class ProfileChangeResponse
    {
        [MessageBodyMember(Namespace = Ns.Gateway, Order = 0)]
        public ProfileResponseElement @return;
    }

    [MessageContract(WrapperName = "ProfileDelete", WrapperNamespace = Ns.Gateway, IsWrapped = true)]
    public class ProfileDeleteRequest
    {
        [MessageBodyMember(Namespace = Ns.Gateway, Order = 0)]
        public ProfileDeleteElement profileDeleteRequest;
    }

    [MessageContract(WrapperName = "ProfileDeleteResponse", WrapperNamespace = Ns.Gateway, IsWrapped = true)]
    public class ProfileDeleteResponse
    {
        [MessageBodyMember(Namespace = Ns.Gateway, Order = 0)]
        public ProfileResponseElement @return;
    }

    [MessageContract(WrapperName = "ProfileFetch", WrapperNamespace = Ns.Gateway, IsWrapped = true)]
    public class ProfileFetchRequest
    {
        [MessageBodyMember(Namespace = Ns.Gateway, Order = 0)]
        public ProfileFetchElement profileFetchRequest;
    }

    [MessageContract(WrapperName = "ProfileFetchResponse", WrapperNamespace = Ns.Gateway, IsWrapped = true)]
    public class ProfileFetchResponse
    {
        [MessageBodyMember(Namespace = Ns.Gateway, Order = 0)]
        public ProfileResponseElement @return;
    }

    /// <summary>
    /// FlexCache, Unmark and Inquiry repeat the pattern: the operation name as wrapper, and a
    /// camel-cased field as the child element.
    /// </summary>
    [MessageContract(WrapperName = "FlexCache", WrapperNamespace = Ns.Gateway, IsWrapped = true)]
    public class FlexCacheRequest
    {
        [MessageBodyMember(Namespace = Ns.Gateway, Order = 0)]
        public FlexCacheElement flexCacheRequest;
    }

    [MessageContract(WrapperName = "FlexCacheResponse", WrapperNamespace = Ns.Gateway, IsWrapped = true)]
    public class FlexCacheResponse
    {
        [MessageBodyMember(Namespace = Ns.Gateway, Order = 0)]
        public FlexCacheResponseElement @return;
    }

    [MessageContract(WrapperName = "Unmark", WrapperNamespace = Ns.Gateway, IsWrapped = true)]
    public class UnmarkRequest
    {
        [MessageBodyMember(Namespace = Ns.Gateway, Order = 0)]
        public UnmarkElement unmarkRequest;
    }

    [MessageContract(WrapperName = "UnmarkResponse", WrapperNamespace = Ns.Gateway, IsWrapped = true)]
    public class UnmarkResponse
    {
        [MessageBodyMember(Namespace = Ns.Gateway, Order = 0)]
        public UnmarkResponseElement @return;
    }

    [MessageContract(WrapperName = "Inquiry", WrapperNamespace = Ns.Gateway, IsWrapped = true)]
    public class InquiryRequest
    {
        [MessageBodyMember(Namespace = Ns.Gateway, Order = 0)]
        public InquiryElement inquiryRequest;
    }

    [MessageContract(WrapperName = "InquiryResponse", WrapperNamespace = Ns.Gateway, IsWrapped = true)]
    public class InquiryResponse
    {
        [MessageBodyMember(Namespace = Ns.Gateway, Order = 0)]
        public InquiryResponseElement @return;
    }

    [MessageContract(WrapperName = "AccountUpdater", WrapperNamespace = Ns.Gateway, IsWrapped = true)]
    public class AccountUpdaterRequest
    {
        /// <summary>
        /// The child element here is auRequest, not accountUpdaterRequest, because the field name
        /// is what is written. It must stay as it is for the gateway to find the request.
        /// </summary>
        [MessageBodyMember(Namespace = Ns.Gateway, Order = 0)]
        public AccountUpdaterElement auRequest;
    }

    [MessageContract(WrapperName = "AccountUpdaterResponse", WrapperNamespace = Ns.Gateway, IsWrapped = true)]
    public class AccountUpdaterResponse
    {
        [MessageBodyMember(Namespace = Ns.Gateway, Order = 0)]
        public AccountUpdaterResponseElement @return;
    }

    [MessageContract(WrapperName = "SafetechFraudAnalysis", WrapperNamespace = Ns.Gateway, IsWrapped = true)]
    public class SafetechFraudAnalysisRequest
    {
        [MessageBodyMember(Namespace = Ns.Gateway, Order = 0)]
        public SafetechFraudAnalysisRequestElement safetechFraudAnalysisRequest;
    }

    [MessageContract(WrapperName = "SafetechFraudAnalysisResponse", WrapperNamespace = Ns.Gateway, IsWrapped = true)]
    public class SafetechFraudAnalysisResponse
    {
        [MessageBodyMember(Namespace = Ns.Gateway, Order = 0)]
        public SafetechFraudAnalysisResponseElement @return;
    }

    /// <summary>
    /// The wrapper sent is EMVParameters, although the class and the operation are named
    /// EMVHostParametersDownload. A caller of EMVHostParametersDownload therefore puts an
    /// EMVParameters element on the wire, with emvParametersRequest as its child.
    /// </summary>
    [MessageContract(WrapperName = "EMVParameters", WrapperNamespace = Ns.Gateway, IsWrapped = true)]
    public class EMVHostParametersDownloadRequest
    {
        [MessageBodyMember(Namespace = Ns.Gateway, Order = 0)]
        public EMVParametersRequest emvParametersRequest;
    }

    /// <summary>
    /// The namespace is a const because attribute arguments must be compile-time constants. Every
    /// wrapper, body part and data contract in this file takes it, so changing it moves all of them
    /// at once. The service contract below carries a different namespace, which the wrappers do not
    /// use because they set their own.
    /// </summary>
    internal static class Ns
    {
        public const string Gateway = "urn:ws.paymentech.net/PaymentechGateway";
    }

    /// <summary>
    /// None of the members sets Order, so under the data contract serializer they are written in
    /// ordinal name order, not declaration order. That order is bin, ccAccountNum, ccExp, the
    /// customer fields from customerAccountType to customerZIP, then merchantID, then
    /// orbitalConnectionPassword before orbitalConnectionUsername. The credentials therefore come
    /// last even though they are declared first.
    /// </summary>
    [DataContract(Name = "ProfileAddElement", Namespace = Ns.Gateway)]
    public class ProfileAddElement
    {
        /// <summary>
        /// EmitDefaultValue = false leaves a null string out of the XML entirely instead of writing
        /// it as a nil element. An empty string is not a default value, so it is still written, as
        /// an empty element.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public string orbitalConnectionUsername { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string orbitalConnectionPassword { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string merchantID { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string bin { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string customerName { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string customerAddress1 { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string customerAddress2 { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string customerCity { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string customerState { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string customerZIP { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string customerEmail { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string customerPhone { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string customerAccountType { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string ccAccountNum { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string ccExp { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string customerRefNum { get; set; }

        /// <summary>
        /// The two indicator members exist only on ProfileAddElement. Their element names are the
        /// property names exactly as spelled, so any rename changes what the gateway receives.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public string customerProfileFromOrderInd { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string customerProfileOrderOverideInd { get; set; }
    }

    /// <summary>
    /// ProfileChangeElement carries the same credentials, customer and card members as
    /// ProfileAddElement, minus the two indicator fields. Its members are ordered the same way by
    /// name.
    /// </summary>
    [DataContract(Name = "ProfileChangeElement", Namespace = Ns.Gateway)]
    public class ProfileChangeElement
    {
        [DataMember(EmitDefaultValue = false)]
        public string orbitalConnectionUsername { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string orbitalConnectionPassword { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string merchantID { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string bin { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string customerName { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string customerAddress1 { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string customerAddress2 { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string customerCity { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string customerState { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string customerZIP { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string customerEmail { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string customerPhone { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string customerAccountType { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string ccAccountNum { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string ccExp { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string customerRefNum { get; set; }
    }

    /// <summary>
    /// A delete names the profile only by customerRefNum, together with the credentials, merchantID
    /// and bin. A null customerRefNum is omitted rather than sent empty.
    /// </summary>
    [DataContract(Name = "ProfileDeleteElement", Namespace = Ns.Gateway)]
    public class ProfileDeleteElement
    {
        [DataMember(EmitDefaultValue = false)]
        public string orbitalConnectionUsername { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string orbitalConnectionPassword { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string merchantID { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string bin { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string customerRefNum { get; set; }
    }

    /// <summary>
    /// Fetch has the same five members as delete. Only its contract name, ProfileFetchElement, and
    /// its wrapper differ.
    /// </summary>
    [DataContract(Name = "ProfileFetchElement", Namespace = Ns.Gateway)]
    public class ProfileFetchElement
    {
        [DataMember(EmitDefaultValue = false)]
        public string orbitalConnectionUsername { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string orbitalConnectionPassword { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string merchantID { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string bin { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string customerRefNum { get; set; }
    }

    /// <summary>
    /// Any of these five members that the reply leaves out stays null after reading.
    /// EmitDefaultValue matters only when this type is written, not when it is read.
    /// </summary>
    [DataContract(Name = "ProfileResponseElement", Namespace = Ns.Gateway)]
    public class ProfileResponseElement
    {
        [DataMember(EmitDefaultValue = false)]
        public string procStatus { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string procStatusMessage { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string customerRefNum { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string ccAccountNum { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string ccExp { get; set; }
    }

    [DataContract(Name = "TransactionStatusResponseElement", Namespace = Ns.Gateway)]
    public class TransactionStatusResponseElement
    {
    }

    /// <summary>
    /// The port type's operations in their synchronous form, the channel of
    /// PaymentechGatewayPortTypeClient: Mono's WCF reads a task operation's message contract as a
    /// data contract named after the method. The extensions below give the client its task forms.
    /// </summary>
    [ServiceContract(Namespace = "https://ws.paymentech.net/PaymentechGateway/wsdl/PaymentechGateway.wsdl", Name = "PaymentechGatewayPortType")]
    public interface PaymentechGatewayPortTypeSync
    {
        /// <summary>
        /// Action = "" sends the request with an empty SOAP action. ReplyAction = "*" accepts a
        /// reply whatever action it carries, so answers are not matched by action.
        /// </summary>
        [OperationContract(Action = "", ReplyAction = "*")]
        NewOrderResponse NewOrder(NewOrderRequest request);

        [OperationContract(Action = "", ReplyAction = "*")]
        LogMessageResponse LogMessage(LogMessageRequest request);

        [OperationContract(Action = "", ReplyAction = "*")]
        MarkForCaptureResponse MarkForCapture(MarkForCaptureRequest request);

        [OperationContract(Action = "", ReplyAction = "*")]
        MarkForCapture2Response MarkForCapture2(MarkForCapture2Request request);

        [OperationContract(Action = "", ReplyAction = "*")]
        MFCResponse MFC(MFCRequest request);

        [OperationContract(Action = "", ReplyAction = "*")]
        ReversalResponse Reversal(ReversalRequest request);

        [OperationContract(Action = "", ReplyAction = "*")]
        EndOfDayResponse EndOfDay(EndOfDayRequest request);

        [OperationContract(Action = "", ReplyAction = "*")]
        ProfileAddResponse ProfileAdd(ProfileAddRequest request);

        [OperationContract(Action = "", ReplyAction = "*")]
        ProfileChangeResponse ProfileChange(ProfileChangeRequest request);

        [OperationContract(Action = "", ReplyAction = "*")]
        ProfileDeleteResponse ProfileDelete(ProfileDeleteRequest request);

        [OperationContract(Action = "", ReplyAction = "*")]
        ProfileFetchResponse ProfileFetch(ProfileFetchRequest request);

        [OperationContract(Action = "", ReplyAction = "*")]
        FlexCacheResponse FlexCache(FlexCacheRequest request);

        [OperationContract(Action = "", ReplyAction = "*")]
        UnmarkResponse Unmark(UnmarkRequest request);

        [OperationContract(Action = "", ReplyAction = "*")]
        InquiryResponse Inquiry(InquiryRequest request);

        [OperationContract(Action = "", ReplyAction = "*")]
        AccountUpdaterResponse AccountUpdater(AccountUpdaterRequest request);

        [OperationContract(Action = "", ReplyAction = "*")]
        SafetechFraudAnalysisResponse SafetechFraudAnalysis(SafetechFraudAnalysisRequest request);

        /// <summary>
        /// EMVHostParametersDownload sends the EMVParameters wrapper described on its request
        /// class.
        /// </summary>
        [OperationContract(Action = "", ReplyAction = "*")]
        EMVHostParametersDownloadResponse EMVHostParametersDownload(EMVHostParametersDownloadRequest request);

        /// <summary>
        /// TokenService takes TokenServiceRequest1; that type name stands as declared.
        /// </summary>
        [OperationContract(Action = "", ReplyAction = "*")]
        TokenServiceResponse TokenService(TokenServiceRequest1 request);

        [OperationContract(Action = "", ReplyAction = "*")]
        TransactionStatusResponse TransactionStatus(TransactionStatusRequest request);
    }

    /// <summary>
    /// Each method wraps the channel's blocking call in Task.Run. The call therefore holds a
    /// thread-pool thread for the whole round trip, and an exception from the channel surfaces when
    /// the task is awaited or waited on. None of these methods takes a cancellation token, so a
    /// started call runs to its own timeout or completion.
    /// </summary>
    public static class PaymentechGatewayPortTypeSyncExtensions
    {
        /// <summary>
        /// The lambda captures channel and request and reads request only when the pooled thread
        /// runs NewOrder. If the caller changes the request after calling NewOrderAsync but before
        /// the task starts, the changed values are what gets sent.
        /// </summary>
        public static Task<NewOrderResponse> NewOrderAsync(this PaymentechGatewayPortTypeSync channel, NewOrderRequest request) => Task.Run(() => channel.NewOrder(request));

        public static Task<LogMessageResponse> LogMessageAsync(this PaymentechGatewayPortTypeSync channel, LogMessageRequest request) => Task.Run(() => channel.LogMessage(request));

        public static Task<MarkForCaptureResponse> MarkForCaptureAsync(this PaymentechGatewayPortTypeSync channel, MarkForCaptureRequest request) => Task.Run(() => channel.MarkForCapture(request));

        public static Task<MarkForCapture2Response> MarkForCapture2Async(this PaymentechGatewayPortTypeSync channel, MarkForCapture2Request request) => Task.Run(() => channel.MarkForCapture2(request));

        public static Task<MFCResponse> MFCAsync(this PaymentechGatewayPortTypeSync channel, MFCRequest request) => Task.Run(() => channel.MFC(request));

        public static Task<ReversalResponse> ReversalAsync(this PaymentechGatewayPortTypeSync channel, ReversalRequest request) => Task.Run(() => channel.Reversal(request));

        public static Task<EndOfDayResponse> EndOfDayAsync(this PaymentechGatewayPortTypeSync channel, EndOfDayRequest request) => Task.Run(() => channel.EndOfDay(request));

        public static Task<ProfileAddResponse> ProfileAddAsync(this PaymentechGatewayPortTypeSync channel, ProfileAddRequest request) => Task.Run(() => channel.ProfileAdd(request));

        public static Task<ProfileChangeResponse> ProfileChangeAsync(this PaymentechGatewayPortTypeSync channel, ProfileChangeRequest request) => Task.Run(() => channel.ProfileChange(request));

        public static Task<ProfileDeleteResponse> ProfileDeleteAsync(this PaymentechGatewayPortTypeSync channel, ProfileDeleteRequest request) => Task.Run(() => channel.ProfileDelete(request));

        public static Task<ProfileFetchResponse> ProfileFetchAsync(this PaymentechGatewayPortTypeSync channel, ProfileFetchRequest request) => Task.Run(() => channel.ProfileFetch(request));

        public static Task<FlexCacheResponse> FlexCacheAsync(this PaymentechGatewayPortTypeSync channel, FlexCacheRequest request) => Task.Run(() => channel.FlexCache(request));

        public static Task<UnmarkResponse> UnmarkAsync(this PaymentechGatewayPortTypeSync channel, UnmarkRequest request) => Task.Run(() => channel.Unmark(request));

        public static Task<InquiryResponse> InquiryAsync(this PaymentechGatewayPortTypeSync channel, InquiryRequest request) => Task.Run(() => channel.Inquiry(request));

        public static Task<AccountUpdaterResponse> AccountUpdaterAsync(this PaymentechGatewayPortTypeSync channel, AccountUpdaterRequest request) => Task.Run(() => channel.AccountUpdater(request));

        public static Task<SafetechFraudAnalysisResponse> SafetechFraudAnalysisAsync(this PaymentechGatewayPortTypeSync channel, SafetechFraudAnalysisRequest request) => Task.Run(() => channel.SafetechFraudAnalysis(request));

        public static Task<EMVHostParametersDownloadResponse> EMVHostParametersDownloadAsync(this PaymentechGatewayPortTypeSync channel, EMVHostParametersDownloadRequest request) => Task.Run(() => channel.EMVHostParametersDownload(request));

        public static Task<TokenServiceResponse> TokenServiceAsync(this PaymentechGatewayPortTypeSync channel, TokenServiceRequest1 request) => Task.Run(() => channel.TokenService(request));

        /// <summary>
        /// TransactionStatus, like every extension here, calls the synchronous operation of the
        /// same name with the request unchanged.
        /// </summary>
        public static Task<TransactionStatusResponse> TransactionStatusAsync(this PaymentechGatewayPortTypeSync channel, TransactionStatusRequest request) => Task.Run(() => channel.TransactionStatus(request));
    }
}
