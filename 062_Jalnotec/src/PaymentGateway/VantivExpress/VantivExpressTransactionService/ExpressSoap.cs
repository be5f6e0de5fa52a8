// The Express transaction service's port type, which the generated ExpressSoapClient (060) implements and
// no file held, written from the client: each operation in its task form (ExpressSoap) and in its
// synchronous form (ExpressSoapSync), the client's channel: Mono's WCF reads a task operation's message
// contract as a data contract named after the method. The extensions give the client the task forms it calls.
namespace Jalnotec.PaymentGateway.VantivExpress.VantivExpressTransactionService
{
    using System.ServiceModel;
    using System.Threading.Tasks;

    /// <summary>
    /// This is the task form of the contract. ConfigurationName is the string that an endpoint's
    /// contract setting in configuration must equal, and Namespace is the XML namespace of every
    /// operation's body elements, so changing either one detaches configuration or alters every
    /// message. Its operations carry no XmlSerializerFormat, so WCF's default
    /// DataContractSerializer format applies to them, unlike ExpressSoapSync.
    /// </summary>
    [ServiceContract(Namespace = "https://transaction.elementexpress.com", ConfigurationName = "VantivExpressTransactionService.ExpressSoap")]
    public interface ExpressSoap
    {
        /// <summary>
        /// Each Action is the service namespace, a slash and the operation name, here ending in
        /// /HealthCheck, and it is sent as the message's action header. The text must stay
        /// identical to the matching Action in ExpressSoapSync so that either interface sends the
        /// same header. ReplyAction "*" accepts a reply carrying any action.
        /// </summary>
        [OperationContract(Action = "https://transaction.elementexpress.com/HealthCheck", ReplyAction = "*")]
        Task<Response> HealthCheckAsync(Credentials credentials, Application application);

        /// <summary>
        /// This has the HealthCheck shape with an Action ending in /TimeCheck. Because the reply is
        /// the same Response type, code that reads one check's result can read the others'.
        /// </summary>
        [OperationContract(Action = "https://transaction.elementexpress.com/TimeCheck", ReplyAction = "*")]
        Task<Response> TimeCheckAsync(Credentials credentials, Application application);

        /// <summary>
        /// GiftCardSystemCheck is the last of the three two-parameter operations and, like the
        /// other two, returns the plain Response type rather than a paired one.
        /// </summary>
        [OperationContract(Action = "https://transaction.elementexpress.com/GiftCardSystemCheck", ReplyAction = "*")]
        Task<Response> GiftCardSystemCheckAsync(Credentials credentials, Application application);

        /// <summary>
        /// From here on, each operation has a request and response pair named after it and appears
        /// three times in this file: here, in ExpressSoapSync with the same Action, and as an
        /// extension method. An operation left out of any one of these places is unavailable in
        /// that form.
        /// </summary>
        [OperationContract(Action = "https://transaction.elementexpress.com/AccountTokenCreate", ReplyAction = "*")]
        Task<AccountTokenCreateResponse> AccountTokenCreateAsync(AccountTokenCreateRequest request);

        [OperationContract(Action = "https://transaction.elementexpress.com/AccountTokenActivate", ReplyAction = "*")]
        Task<AccountTokenActivateResponse> AccountTokenActivateAsync(AccountTokenActivateRequest request);

        [OperationContract(Action = "https://transaction.elementexpress.com/MagneprintDataDecrypt", ReplyAction = "*")]
        Task<MagneprintDataDecryptResponse> MagneprintDataDecryptAsync(MagneprintDataDecryptRequest request);

        [OperationContract(Action = "https://transaction.elementexpress.com/TransactionSetup", ReplyAction = "*")]
        Task<TransactionSetupResponse> TransactionSetupAsync(TransactionSetupRequest request);

        [OperationContract(Action = "https://transaction.elementexpress.com/BINQuery", ReplyAction = "*")]
        Task<BINQueryResponse> BINQueryAsync(BINQueryRequest request);

        [OperationContract(Action = "https://transaction.elementexpress.com/EnhancedBINQuery", ReplyAction = "*")]
        Task<EnhancedBINQueryResponse> EnhancedBINQueryAsync(EnhancedBINQueryRequest request);

        [OperationContract(Action = "https://transaction.elementexpress.com/TransactionSetupExpire", ReplyAction = "*")]
        Task<TransactionSetupExpireResponse> TransactionSetupExpireAsync(TransactionSetupExpireRequest request);

        /// <summary>
        /// The CreditCardSaleAsync declared here and the CreditCardSaleAsync extension have the
        /// same name and parameter shape. Caller code therefore reads the same whether it holds an
        /// ExpressSoap or an ExpressSoapSync; only how the call runs differs.
        /// </summary>
        [OperationContract(Action = "https://transaction.elementexpress.com/CreditCardSale", ReplyAction = "*")]
        Task<CreditCardSaleResponse> CreditCardSaleAsync(CreditCardSaleRequest request);

        [OperationContract(Action = "https://transaction.elementexpress.com/CreditCardAuthorization", ReplyAction = "*")]
        Task<CreditCardAuthorizationResponse> CreditCardAuthorizationAsync(CreditCardAuthorizationRequest request);

        /// <summary>
        /// Authorization and its completion are separate operations with separate Actions. Nothing
        /// in this contract links them, so any relation between the two calls is carried only by
        /// the request contents the caller supplies.
        /// </summary>
        [OperationContract(Action = "https://transaction.elementexpress.com/CreditCardAuthorizationCompletion", ReplyAction = "*")]
        Task<CreditCardAuthorizationCompletionResponse> CreditCardAuthorizationCompletionAsync(CreditCardAuthorizationCompletionRequest request);

        [OperationContract(Action = "https://transaction.elementexpress.com/CreditCardForce", ReplyAction = "*")]
        Task<CreditCardForceResponse> CreditCardForceAsync(CreditCardForceRequest request);

        [OperationContract(Action = "https://transaction.elementexpress.com/CreditCardCredit", ReplyAction = "*")]
        Task<CreditCardCreditResponse> CreditCardCreditAsync(CreditCardCreditRequest request);

        [OperationContract(Action = "https://transaction.elementexpress.com/CreditCardAdjustment", ReplyAction = "*")]
        Task<CreditCardAdjustmentResponse> CreditCardAdjustmentAsync(CreditCardAdjustmentRequest request);

        [OperationContract(Action = "https://transaction.elementexpress.com/CreditCardReversal", ReplyAction = "*")]
        Task<CreditCardReversalResponse> CreditCardReversalAsync(CreditCardReversalRequest request);

        [OperationContract(Action = "https://transaction.elementexpress.com/CreditCardIncrementalAuthorization", ReplyAction = "*")]
        Task<CreditCardIncrementalAuthorizationResponse> CreditCardIncrementalAuthorizationAsync(CreditCardIncrementalAuthorizationRequest request);

        [OperationContract(Action = "https://transaction.elementexpress.com/CreditCardBalanceInquiry", ReplyAction = "*")]
        Task<CreditCardBalanceInquiryResponse> CreditCardBalanceInquiryAsync(CreditCardBalanceInquiryRequest request);

        [OperationContract(Action = "https://transaction.elementexpress.com/CreditCardVoid", ReplyAction = "*")]
        Task<CreditCardVoidResponse> CreditCardVoidAsync(CreditCardVoidRequest request);

        [OperationContract(Action = "https://transaction.elementexpress.com/CreditCardAVSOnly", ReplyAction = "*")]
        Task<CreditCardAVSOnlyResponse> CreditCardAVSOnlyAsync(CreditCardAVSOnlyRequest request);

        [OperationContract(Action = "https://transaction.elementexpress.com/CreditCardReturn", ReplyAction = "*")]
        Task<CreditCardReturnResponse> CreditCardReturnAsync(CreditCardReturnRequest request);

        /// <summary>
        /// Each method's parameter type belongs to that method alone, so the compiler prevents
        /// sending a request under another operation's Action, for debit, check, EBT and gift card
        /// operations alike.
        /// </summary>
        [OperationContract(Action = "https://transaction.elementexpress.com/DebitCardSale", ReplyAction = "*")]
        Task<DebitCardSaleResponse> DebitCardSaleAsync(DebitCardSaleRequest request);

        [OperationContract(Action = "https://transaction.elementexpress.com/DebitCardReturn", ReplyAction = "*")]
        Task<DebitCardReturnResponse> DebitCardReturnAsync(DebitCardReturnRequest request);

        [OperationContract(Action = "https://transaction.elementexpress.com/DebitCardReversal", ReplyAction = "*")]
        Task<DebitCardReversalResponse> DebitCardReversalAsync(DebitCardReversalRequest request);

        [OperationContract(Action = "https://transaction.elementexpress.com/DebitCardPinlessSale", ReplyAction = "*")]
        Task<DebitCardPinlessSaleResponse> DebitCardPinlessSaleAsync(DebitCardPinlessSaleRequest request);

        [OperationContract(Action = "https://transaction.elementexpress.com/DebitCardPinlessReturn", ReplyAction = "*")]
        Task<DebitCardPinlessReturnResponse> DebitCardPinlessReturnAsync(DebitCardPinlessReturnRequest request);

        [OperationContract(Action = "https://transaction.elementexpress.com/BatchClose", ReplyAction = "*")]
        Task<BatchCloseResponse> BatchCloseAsync(BatchCloseRequest request);

        [OperationContract(Action = "https://transaction.elementexpress.com/BatchItemQuery", ReplyAction = "*")]
        Task<BatchItemQueryResponse> BatchItemQueryAsync(BatchItemQueryRequest request);

        [OperationContract(Action = "https://transaction.elementexpress.com/BatchTotalsQuery", ReplyAction = "*")]
        Task<BatchTotalsQueryResponse> BatchTotalsQueryAsync(BatchTotalsQueryRequest request);

        [OperationContract(Action = "https://transaction.elementexpress.com/CheckSale", ReplyAction = "*")]
        Task<CheckSaleResponse> CheckSaleAsync(CheckSaleRequest request);

        [OperationContract(Action = "https://transaction.elementexpress.com/CheckCredit", ReplyAction = "*")]
        Task<CheckCreditResponse> CheckCreditAsync(CheckCreditRequest request);

        [OperationContract(Action = "https://transaction.elementexpress.com/CheckVerification", ReplyAction = "*")]
        Task<CheckVerificationResponse> CheckVerificationAsync(CheckVerificationRequest request);

        [OperationContract(Action = "https://transaction.elementexpress.com/CheckReturn", ReplyAction = "*")]
        Task<CheckReturnResponse> CheckReturnAsync(CheckReturnRequest request);

        [OperationContract(Action = "https://transaction.elementexpress.com/CheckVoid", ReplyAction = "*")]
        Task<CheckVoidResponse> CheckVoidAsync(CheckVoidRequest request);

        [OperationContract(Action = "https://transaction.elementexpress.com/CheckReversal", ReplyAction = "*")]
        Task<CheckReversalResponse> CheckReversalAsync(CheckReversalRequest request);

        [OperationContract(Action = "https://transaction.elementexpress.com/EBTSale", ReplyAction = "*")]
        Task<EBTSaleResponse> EBTSaleAsync(EBTSaleRequest request);

        [OperationContract(Action = "https://transaction.elementexpress.com/EBTCredit", ReplyAction = "*")]
        Task<EBTCreditResponse> EBTCreditAsync(EBTCreditRequest request);

        [OperationContract(Action = "https://transaction.elementexpress.com/EBTVoucher", ReplyAction = "*")]
        Task<EBTVoucherResponse> EBTVoucherAsync(EBTVoucherRequest request);

        [OperationContract(Action = "https://transaction.elementexpress.com/EBTBalanceInquiry", ReplyAction = "*")]
        Task<EBTBalanceInquiryResponse> EBTBalanceInquiryAsync(EBTBalanceInquiryRequest request);

        [OperationContract(Action = "https://transaction.elementexpress.com/EBTReversal", ReplyAction = "*")]
        Task<EBTReversalResponse> EBTReversalAsync(EBTReversalRequest request);

        /// <summary>
        /// The gift card operations fill the rest of the contract. Their order matches
        /// ExpressSoapSync and the extension class, so an operation missing its twin shows up by
        /// position.
        /// </summary>
        [OperationContract(Action = "https://transaction.elementexpress.com/GiftCardActivate", ReplyAction = "*")]
        Task<GiftCardActivateResponse> GiftCardActivateAsync(GiftCardActivateRequest request);

        [OperationContract(Action = "https://transaction.elementexpress.com/GiftCardSale", ReplyAction = "*")]
        Task<GiftCardSaleResponse> GiftCardSaleAsync(GiftCardSaleRequest request);

        [OperationContract(Action = "https://transaction.elementexpress.com/GiftCardReload", ReplyAction = "*")]
        Task<GiftCardReloadResponse> GiftCardReloadAsync(GiftCardReloadRequest request);

        [OperationContract(Action = "https://transaction.elementexpress.com/GiftCardCredit", ReplyAction = "*")]
        Task<GiftCardCreditResponse> GiftCardCreditAsync(GiftCardCreditRequest request);

        [OperationContract(Action = "https://transaction.elementexpress.com/GiftCardReturn", ReplyAction = "*")]
        Task<GiftCardReturnResponse> GiftCardReturnAsync(GiftCardReturnRequest request);

        [OperationContract(Action = "https://transaction.elementexpress.com/GiftCardBalanceInquiry", ReplyAction = "*")]
        Task<GiftCardBalanceInquiryResponse> GiftCardBalanceInquiryAsync(GiftCardBalanceInquiryRequest request);

        [OperationContract(Action = "https://transaction.elementexpress.com/GiftCardUnload", ReplyAction = "*")]
        Task<GiftCardUnloadResponse> GiftCardUnloadAsync(GiftCardUnloadRequest request);

        [OperationContract(Action = "https://transaction.elementexpress.com/GiftCardClose", ReplyAction = "*")]
        Task<GiftCardCloseResponse> GiftCardCloseAsync(GiftCardCloseRequest request);

        [OperationContract(Action = "https://transaction.elementexpress.com/GiftCardAuthorization", ReplyAction = "*")]
        Task<GiftCardAuthorizationResponse> GiftCardAuthorizationAsync(GiftCardAuthorizationRequest request);

        [OperationContract(Action = "https://transaction.elementexpress.com/GiftCardAuthorizationCompletion", ReplyAction = "*")]
        Task<GiftCardAuthorizationCompletionResponse> GiftCardAuthorizationCompletionAsync(GiftCardAuthorizationCompletionRequest request);

        [OperationContract(Action = "https://transaction.elementexpress.com/GiftCardReversal", ReplyAction = "*")]
        Task<GiftCardReversalResponse> GiftCardReversalAsync(GiftCardReversalRequest request);

        [OperationContract(Action = "https://transaction.elementexpress.com/GiftCardReport", ReplyAction = "*")]
        Task<GiftCardReportResponse> GiftCardReportAsync(GiftCardReportRequest request);

        /// <summary>
        /// This is the final operation. Both interfaces list the same operations in the same order,
        /// so comparing the Action strings entry by entry is enough to confirm they still match.
        /// </summary>
        [OperationContract(Action = "https://transaction.elementexpress.com/GiftCardBalanceTransfer", ReplyAction = "*")]
        Task<GiftCardBalanceTransferResponse> GiftCardBalanceTransferAsync(GiftCardBalanceTransferRequest request);
    }

    /// <summary>
    /// Name sets this contract's name to ExpressSoap instead of the interface name ExpressSoapSync.
    /// Namespace and every Action match the task form, so a channel built on this interface sends
    /// and expects the same messages. It declares no ConfigurationName of its own.
    /// </summary>
    [ServiceContract(Namespace = "https://transaction.elementexpress.com", Name = "ExpressSoap")]
    public interface ExpressSoapSync
    {
        [OperationContract(Action = "https://transaction.elementexpress.com/HealthCheck", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "response")]
        Response HealthCheck(Credentials credentials, Application application);

        /// <summary>
        /// This has the same shape as HealthCheck: two named parts, a reply element named response,
        /// and an Action ending in /TimeCheck.
        /// </summary>
        [OperationContract(Action = "https://transaction.elementexpress.com/TimeCheck", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "response")]
        Response TimeCheck(Credentials credentials, Application application);

        /// <summary>
        /// This has the same shape again, with an Action ending in /GiftCardSystemCheck and the
        /// shared Response type.
        /// </summary>
        [OperationContract(Action = "https://transaction.elementexpress.com/GiftCardSystemCheck", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "response")]
        Response GiftCardSystemCheck(Credentials credentials, Application application);

        /// <summary>
        /// The single-request operations have no return-name override, so their reply element
        /// naming follows WCF's defaults for the response type. How the parameter named request
        /// appears in the message is likewise left to those defaults.
        /// </summary>
        [OperationContract(Action = "https://transaction.elementexpress.com/AccountTokenCreate", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        AccountTokenCreateResponse AccountTokenCreate(AccountTokenCreateRequest request);

        [OperationContract(Action = "https://transaction.elementexpress.com/AccountTokenActivate", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        AccountTokenActivateResponse AccountTokenActivate(AccountTokenActivateRequest request);

        [OperationContract(Action = "https://transaction.elementexpress.com/MagneprintDataDecrypt", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        MagneprintDataDecryptResponse MagneprintDataDecrypt(MagneprintDataDecryptRequest request);

        [OperationContract(Action = "https://transaction.elementexpress.com/TransactionSetup", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        TransactionSetupResponse TransactionSetup(TransactionSetupRequest request);

        [OperationContract(Action = "https://transaction.elementexpress.com/BINQuery", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        BINQueryResponse BINQuery(BINQueryRequest request);

        [OperationContract(Action = "https://transaction.elementexpress.com/EnhancedBINQuery", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        EnhancedBINQueryResponse EnhancedBINQuery(EnhancedBINQueryRequest request);

        [OperationContract(Action = "https://transaction.elementexpress.com/TransactionSetupExpire", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        TransactionSetupExpireResponse TransactionSetupExpire(TransactionSetupExpireRequest request);

        /// <summary>
        /// This call blocks the calling thread until the reply or a fault arrives. The
        /// CreditCardSaleAsync extension below wraps exactly this call, so this is where the
        /// request is actually serialized and sent.
        /// </summary>
        [OperationContract(Action = "https://transaction.elementexpress.com/CreditCardSale", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        CreditCardSaleResponse CreditCardSale(CreditCardSaleRequest request);

        [OperationContract(Action = "https://transaction.elementexpress.com/CreditCardAuthorization", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        CreditCardAuthorizationResponse CreditCardAuthorization(CreditCardAuthorizationRequest request);

        [OperationContract(Action = "https://transaction.elementexpress.com/CreditCardAuthorizationCompletion", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        CreditCardAuthorizationCompletionResponse CreditCardAuthorizationCompletion(CreditCardAuthorizationCompletionRequest request);

        [OperationContract(Action = "https://transaction.elementexpress.com/CreditCardForce", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        CreditCardForceResponse CreditCardForce(CreditCardForceRequest request);

        [OperationContract(Action = "https://transaction.elementexpress.com/CreditCardCredit", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        CreditCardCreditResponse CreditCardCredit(CreditCardCreditRequest request);

        [OperationContract(Action = "https://transaction.elementexpress.com/CreditCardAdjustment", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        CreditCardAdjustmentResponse CreditCardAdjustment(CreditCardAdjustmentRequest request);

        /// <summary>
        /// No sync operation takes a timeout or cancellation argument, so the binding's send
        /// timeout is the only limit on how long a call blocks. When that timeout expires the
        /// channel throws a TimeoutException, which the extension's task then carries.
        /// </summary>
        [OperationContract(Action = "https://transaction.elementexpress.com/CreditCardReversal", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        CreditCardReversalResponse CreditCardReversal(CreditCardReversalRequest request);

        [OperationContract(Action = "https://transaction.elementexpress.com/CreditCardIncrementalAuthorization", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        CreditCardIncrementalAuthorizationResponse CreditCardIncrementalAuthorization(CreditCardIncrementalAuthorizationRequest request);

        [OperationContract(Action = "https://transaction.elementexpress.com/CreditCardBalanceInquiry", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        CreditCardBalanceInquiryResponse CreditCardBalanceInquiry(CreditCardBalanceInquiryRequest request);

        [OperationContract(Action = "https://transaction.elementexpress.com/CreditCardVoid", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        CreditCardVoidResponse CreditCardVoid(CreditCardVoidRequest request);

        [OperationContract(Action = "https://transaction.elementexpress.com/CreditCardAVSOnly", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        CreditCardAVSOnlyResponse CreditCardAVSOnly(CreditCardAVSOnlyRequest request);

        [OperationContract(Action = "https://transaction.elementexpress.com/CreditCardReturn", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        CreditCardReturnResponse CreditCardReturn(CreditCardReturnRequest request);

        /// <summary>
        /// Here the operation name is the method name as written, DebitCardSale, so it agrees with
        /// the Action ending in /DebitCardSale. The task form's method name carries an Async suffix
        /// that this form does not.
        /// </summary>
        [OperationContract(Action = "https://transaction.elementexpress.com/DebitCardSale", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DebitCardSaleResponse DebitCardSale(DebitCardSaleRequest request);

        [OperationContract(Action = "https://transaction.elementexpress.com/DebitCardReturn", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DebitCardReturnResponse DebitCardReturn(DebitCardReturnRequest request);

        [OperationContract(Action = "https://transaction.elementexpress.com/DebitCardReversal", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DebitCardReversalResponse DebitCardReversal(DebitCardReversalRequest request);

        [OperationContract(Action = "https://transaction.elementexpress.com/DebitCardPinlessSale", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DebitCardPinlessSaleResponse DebitCardPinlessSale(DebitCardPinlessSaleRequest request);

        [OperationContract(Action = "https://transaction.elementexpress.com/DebitCardPinlessReturn", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        DebitCardPinlessReturnResponse DebitCardPinlessReturn(DebitCardPinlessReturnRequest request);

        /// <summary>
        /// Like every operation here, this is synchronous, so a slow batch close holds whichever
        /// thread calls it for the full round trip.
        /// </summary>
        [OperationContract(Action = "https://transaction.elementexpress.com/BatchClose", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        BatchCloseResponse BatchClose(BatchCloseRequest request);

        [OperationContract(Action = "https://transaction.elementexpress.com/BatchItemQuery", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        BatchItemQueryResponse BatchItemQuery(BatchItemQueryRequest request);

        [OperationContract(Action = "https://transaction.elementexpress.com/BatchTotalsQuery", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        BatchTotalsQueryResponse BatchTotalsQuery(BatchTotalsQueryRequest request);

        [OperationContract(Action = "https://transaction.elementexpress.com/CheckSale", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        CheckSaleResponse CheckSale(CheckSaleRequest request);

        [OperationContract(Action = "https://transaction.elementexpress.com/CheckCredit", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        CheckCreditResponse CheckCredit(CheckCreditRequest request);

        [OperationContract(Action = "https://transaction.elementexpress.com/CheckVerification", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        CheckVerificationResponse CheckVerification(CheckVerificationRequest request);

        [OperationContract(Action = "https://transaction.elementexpress.com/CheckReturn", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        CheckReturnResponse CheckReturn(CheckReturnRequest request);

        [OperationContract(Action = "https://transaction.elementexpress.com/CheckVoid", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        CheckVoidResponse CheckVoid(CheckVoidRequest request);

        [OperationContract(Action = "https://transaction.elementexpress.com/CheckReversal", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        CheckReversalResponse CheckReversal(CheckReversalRequest request);

        [OperationContract(Action = "https://transaction.elementexpress.com/EBTSale", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        EBTSaleResponse EBTSale(EBTSaleRequest request);

        [OperationContract(Action = "https://transaction.elementexpress.com/EBTCredit", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        EBTCreditResponse EBTCredit(EBTCreditRequest request);

        [OperationContract(Action = "https://transaction.elementexpress.com/EBTVoucher", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        EBTVoucherResponse EBTVoucher(EBTVoucherRequest request);

        [OperationContract(Action = "https://transaction.elementexpress.com/EBTBalanceInquiry", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        EBTBalanceInquiryResponse EBTBalanceInquiry(EBTBalanceInquiryRequest request);

        [OperationContract(Action = "https://transaction.elementexpress.com/EBTReversal", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        EBTReversalResponse EBTReversal(EBTReversalRequest request);

        [OperationContract(Action = "https://transaction.elementexpress.com/GiftCardActivate", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        GiftCardActivateResponse GiftCardActivate(GiftCardActivateRequest request);

        [OperationContract(Action = "https://transaction.elementexpress.com/GiftCardSale", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        GiftCardSaleResponse GiftCardSale(GiftCardSaleRequest request);

        [OperationContract(Action = "https://transaction.elementexpress.com/GiftCardReload", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        GiftCardReloadResponse GiftCardReload(GiftCardReloadRequest request);

        [OperationContract(Action = "https://transaction.elementexpress.com/GiftCardCredit", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        GiftCardCreditResponse GiftCardCredit(GiftCardCreditRequest request);

        [OperationContract(Action = "https://transaction.elementexpress.com/GiftCardReturn", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        GiftCardReturnResponse GiftCardReturn(GiftCardReturnRequest request);

        [OperationContract(Action = "https://transaction.elementexpress.com/GiftCardBalanceInquiry", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        GiftCardBalanceInquiryResponse GiftCardBalanceInquiry(GiftCardBalanceInquiryRequest request);

        [OperationContract(Action = "https://transaction.elementexpress.com/GiftCardUnload", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        GiftCardUnloadResponse GiftCardUnload(GiftCardUnloadRequest request);

        [OperationContract(Action = "https://transaction.elementexpress.com/GiftCardClose", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        GiftCardCloseResponse GiftCardClose(GiftCardCloseRequest request);

        [OperationContract(Action = "https://transaction.elementexpress.com/GiftCardAuthorization", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        GiftCardAuthorizationResponse GiftCardAuthorization(GiftCardAuthorizationRequest request);

        [OperationContract(Action = "https://transaction.elementexpress.com/GiftCardAuthorizationCompletion", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        GiftCardAuthorizationCompletionResponse GiftCardAuthorizationCompletion(GiftCardAuthorizationCompletionRequest request);

        [OperationContract(Action = "https://transaction.elementexpress.com/GiftCardReversal", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        GiftCardReversalResponse GiftCardReversal(GiftCardReversalRequest request);

        [OperationContract(Action = "https://transaction.elementexpress.com/GiftCardReport", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        GiftCardReportResponse GiftCardReport(GiftCardReportRequest request);

        /// <summary>
        /// This is the last sync operation. Each entry here repeats its Action text from
        /// ExpressSoap, and nothing in the code checks that the two stay equal.
        /// </summary>
        [OperationContract(Action = "https://transaction.elementexpress.com/GiftCardBalanceTransfer", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        GiftCardBalanceTransferResponse GiftCardBalanceTransfer(GiftCardBalanceTransferRequest request);
    }

    /// <summary>
    /// This class gives ExpressSoapSync the task-returning names that ExpressSoap declares. Each
    /// method runs the blocking channel call on a thread-pool thread through Task.Run, so that
    /// thread is occupied for the whole round trip: the caller is freed, but no I/O is awaited
    /// asynchronously. None of the methods accepts a cancellation token, so once started a call
    /// runs until the channel returns or throws.
    /// </summary>
    public static class ExpressSoapSyncExtensions
    {
        /// <summary>
        /// The lambda captures the channel and the arguments and uses them only when the pool
        /// thread runs it. A null channel therefore does not throw here; the NullReferenceException
        /// lands in the returned task and surfaces on await.
        /// </summary>
        public static Task<Response> HealthCheckAsync(this ExpressSoapSync channel, Credentials credentials, Application application) => Task.Run(() => channel.HealthCheck(credentials, application));

        /// <summary>
        /// Any exception from the channel, such as a SOAP fault or a communication error, is stored
        /// in the returned task. Await rethrows it unchanged, while Wait or Result wrap it in an
        /// AggregateException.
        /// </summary>
        public static Task<Response> TimeCheckAsync(this ExpressSoapSync channel, Credentials credentials, Application application) => Task.Run(() => channel.TimeCheck(credentials, application));

        /// <summary>
        /// ExpressSoapSync declares no member ending in Async, so no instance method hides these
        /// extensions. A member with one of these names added to that interface would take
        /// precedence over the extension.
        /// </summary>
        public static Task<Response> GiftCardSystemCheckAsync(this ExpressSoapSync channel, Credentials credentials, Application application) => Task.Run(() => channel.GiftCardSystemCheck(credentials, application));

        /// <summary>
        /// The request is serialized on the pool thread, possibly after this method has returned,
        /// so changing its properties before the task completes can change what is sent.
        /// </summary>
        public static Task<AccountTokenCreateResponse> AccountTokenCreateAsync(this ExpressSoapSync channel, AccountTokenCreateRequest request) => Task.Run(() => channel.AccountTokenCreate(request));

        public static Task<AccountTokenActivateResponse> AccountTokenActivateAsync(this ExpressSoapSync channel, AccountTokenActivateRequest request) => Task.Run(() => channel.AccountTokenActivate(request));

        public static Task<MagneprintDataDecryptResponse> MagneprintDataDecryptAsync(this ExpressSoapSync channel, MagneprintDataDecryptRequest request) => Task.Run(() => channel.MagneprintDataDecrypt(request));

        public static Task<TransactionSetupResponse> TransactionSetupAsync(this ExpressSoapSync channel, TransactionSetupRequest request) => Task.Run(() => channel.TransactionSetup(request));

        public static Task<BINQueryResponse> BINQueryAsync(this ExpressSoapSync channel, BINQueryRequest request) => Task.Run(() => channel.BINQuery(request));

        public static Task<EnhancedBINQueryResponse> EnhancedBINQueryAsync(this ExpressSoapSync channel, EnhancedBINQueryRequest request) => Task.Run(() => channel.EnhancedBINQuery(request));

        public static Task<TransactionSetupExpireResponse> TransactionSetupExpireAsync(this ExpressSoapSync channel, TransactionSetupExpireRequest request) => Task.Run(() => channel.TransactionSetupExpire(request));

        /// <summary>
        /// Task.Run gives no ordering between calls. Two methods started back to back, such as an
        /// authorization and its completion, may reach the service in either order, so await the
        /// first task before starting any call that depends on it.
        /// </summary>
        public static Task<CreditCardSaleResponse> CreditCardSaleAsync(this ExpressSoapSync channel, CreditCardSaleRequest request) => Task.Run(() => channel.CreditCardSale(request));

        public static Task<CreditCardAuthorizationResponse> CreditCardAuthorizationAsync(this ExpressSoapSync channel, CreditCardAuthorizationRequest request) => Task.Run(() => channel.CreditCardAuthorization(request));

        public static Task<CreditCardAuthorizationCompletionResponse> CreditCardAuthorizationCompletionAsync(this ExpressSoapSync channel, CreditCardAuthorizationCompletionRequest request) => Task.Run(() => channel.CreditCardAuthorizationCompletion(request));

        public static Task<CreditCardForceResponse> CreditCardForceAsync(this ExpressSoapSync channel, CreditCardForceRequest request) => Task.Run(() => channel.CreditCardForce(request));

        public static Task<CreditCardCreditResponse> CreditCardCreditAsync(this ExpressSoapSync channel, CreditCardCreditRequest request) => Task.Run(() => channel.CreditCardCredit(request));

        public static Task<CreditCardAdjustmentResponse> CreditCardAdjustmentAsync(this ExpressSoapSync channel, CreditCardAdjustmentRequest request) => Task.Run(() => channel.CreditCardAdjustment(request));

        /// <summary>
        /// The same holds for reversals and voids: if one is started while the original call's task
        /// is still running, it is not guaranteed to arrive after that call.
        /// </summary>
        public static Task<CreditCardReversalResponse> CreditCardReversalAsync(this ExpressSoapSync channel, CreditCardReversalRequest request) => Task.Run(() => channel.CreditCardReversal(request));

        public static Task<CreditCardIncrementalAuthorizationResponse> CreditCardIncrementalAuthorizationAsync(this ExpressSoapSync channel, CreditCardIncrementalAuthorizationRequest request) => Task.Run(() => channel.CreditCardIncrementalAuthorization(request));

        public static Task<CreditCardBalanceInquiryResponse> CreditCardBalanceInquiryAsync(this ExpressSoapSync channel, CreditCardBalanceInquiryRequest request) => Task.Run(() => channel.CreditCardBalanceInquiry(request));

        public static Task<CreditCardVoidResponse> CreditCardVoidAsync(this ExpressSoapSync channel, CreditCardVoidRequest request) => Task.Run(() => channel.CreditCardVoid(request));

        public static Task<CreditCardAVSOnlyResponse> CreditCardAVSOnlyAsync(this ExpressSoapSync channel, CreditCardAVSOnlyRequest request) => Task.Run(() => channel.CreditCardAVSOnly(request));

        public static Task<CreditCardReturnResponse> CreditCardReturnAsync(this ExpressSoapSync channel, CreditCardReturnRequest request) => Task.Run(() => channel.CreditCardReturn(request));

        /// <summary>
        /// A call started here keeps running even if the caller stops awaiting it. Dropping the
        /// task does not stop the request, and an exception from it then goes unobserved.
        /// </summary>
        public static Task<DebitCardSaleResponse> DebitCardSaleAsync(this ExpressSoapSync channel, DebitCardSaleRequest request) => Task.Run(() => channel.DebitCardSale(request));

        public static Task<DebitCardReturnResponse> DebitCardReturnAsync(this ExpressSoapSync channel, DebitCardReturnRequest request) => Task.Run(() => channel.DebitCardReturn(request));

        public static Task<DebitCardReversalResponse> DebitCardReversalAsync(this ExpressSoapSync channel, DebitCardReversalRequest request) => Task.Run(() => channel.DebitCardReversal(request));

        public static Task<DebitCardPinlessSaleResponse> DebitCardPinlessSaleAsync(this ExpressSoapSync channel, DebitCardPinlessSaleRequest request) => Task.Run(() => channel.DebitCardPinlessSale(request));

        public static Task<DebitCardPinlessReturnResponse> DebitCardPinlessReturnAsync(this ExpressSoapSync channel, DebitCardPinlessReturnRequest request) => Task.Run(() => channel.DebitCardPinlessReturn(request));

        /// <summary>
        /// Each call holds one pool thread for its whole round trip. Many calls started at once can
        /// use up the pool's available threads, delaying all of them until the pool adds more.
        /// </summary>
        public static Task<BatchCloseResponse> BatchCloseAsync(this ExpressSoapSync channel, BatchCloseRequest request) => Task.Run(() => channel.BatchClose(request));

        public static Task<BatchItemQueryResponse> BatchItemQueryAsync(this ExpressSoapSync channel, BatchItemQueryRequest request) => Task.Run(() => channel.BatchItemQuery(request));

        public static Task<BatchTotalsQueryResponse> BatchTotalsQueryAsync(this ExpressSoapSync channel, BatchTotalsQueryRequest request) => Task.Run(() => channel.BatchTotalsQuery(request));

        /// <summary>
        /// Blocking on Result here does not deadlock, because the work runs on the pool rather than
        /// on the caller's context. It does hold two threads for a single call.
        /// </summary>
        public static Task<CheckSaleResponse> CheckSaleAsync(this ExpressSoapSync channel, CheckSaleRequest request) => Task.Run(() => channel.CheckSale(request));

        public static Task<CheckCreditResponse> CheckCreditAsync(this ExpressSoapSync channel, CheckCreditRequest request) => Task.Run(() => channel.CheckCredit(request));

        public static Task<CheckVerificationResponse> CheckVerificationAsync(this ExpressSoapSync channel, CheckVerificationRequest request) => Task.Run(() => channel.CheckVerification(request));

        public static Task<CheckReturnResponse> CheckReturnAsync(this ExpressSoapSync channel, CheckReturnRequest request) => Task.Run(() => channel.CheckReturn(request));

        public static Task<CheckVoidResponse> CheckVoidAsync(this ExpressSoapSync channel, CheckVoidRequest request) => Task.Run(() => channel.CheckVoid(request));

        public static Task<CheckReversalResponse> CheckReversalAsync(this ExpressSoapSync channel, CheckReversalRequest request) => Task.Run(() => channel.CheckReversal(request));

        public static Task<EBTSaleResponse> EBTSaleAsync(this ExpressSoapSync channel, EBTSaleRequest request) => Task.Run(() => channel.EBTSale(request));

        public static Task<EBTCreditResponse> EBTCreditAsync(this ExpressSoapSync channel, EBTCreditRequest request) => Task.Run(() => channel.EBTCredit(request));

        public static Task<EBTVoucherResponse> EBTVoucherAsync(this ExpressSoapSync channel, EBTVoucherRequest request) => Task.Run(() => channel.EBTVoucher(request));

        public static Task<EBTBalanceInquiryResponse> EBTBalanceInquiryAsync(this ExpressSoapSync channel, EBTBalanceInquiryRequest request) => Task.Run(() => channel.EBTBalanceInquiry(request));

        public static Task<EBTReversalResponse> EBTReversalAsync(this ExpressSoapSync channel, EBTReversalRequest request) => Task.Run(() => channel.EBTReversal(request));

        /// <summary>
        /// The gift card methods follow the same one-line pattern, each forwarding its single
        /// request argument unchanged to the synchronous operation of the same name.
        /// </summary>
        public static Task<GiftCardActivateResponse> GiftCardActivateAsync(this ExpressSoapSync channel, GiftCardActivateRequest request) => Task.Run(() => channel.GiftCardActivate(request));

        public static Task<GiftCardSaleResponse> GiftCardSaleAsync(this ExpressSoapSync channel, GiftCardSaleRequest request) => Task.Run(() => channel.GiftCardSale(request));

        public static Task<GiftCardReloadResponse> GiftCardReloadAsync(this ExpressSoapSync channel, GiftCardReloadRequest request) => Task.Run(() => channel.GiftCardReload(request));

        public static Task<GiftCardCreditResponse> GiftCardCreditAsync(this ExpressSoapSync channel, GiftCardCreditRequest request) => Task.Run(() => channel.GiftCardCredit(request));

        public static Task<GiftCardReturnResponse> GiftCardReturnAsync(this ExpressSoapSync channel, GiftCardReturnRequest request) => Task.Run(() => channel.GiftCardReturn(request));

        public static Task<GiftCardBalanceInquiryResponse> GiftCardBalanceInquiryAsync(this ExpressSoapSync channel, GiftCardBalanceInquiryRequest request) => Task.Run(() => channel.GiftCardBalanceInquiry(request));

        /// <summary>
        /// Once a WCF channel has faulted, every later call on it throws
        /// CommunicationObjectFaultedException. Each task started afterwards therefore fails with
        /// that exception until a new channel is created.
        /// </summary>
        public static Task<GiftCardUnloadResponse> GiftCardUnloadAsync(this ExpressSoapSync channel, GiftCardUnloadRequest request) => Task.Run(() => channel.GiftCardUnload(request));

        public static Task<GiftCardCloseResponse> GiftCardCloseAsync(this ExpressSoapSync channel, GiftCardCloseRequest request) => Task.Run(() => channel.GiftCardClose(request));

        public static Task<GiftCardAuthorizationResponse> GiftCardAuthorizationAsync(this ExpressSoapSync channel, GiftCardAuthorizationRequest request) => Task.Run(() => channel.GiftCardAuthorization(request));

        public static Task<GiftCardAuthorizationCompletionResponse> GiftCardAuthorizationCompletionAsync(this ExpressSoapSync channel, GiftCardAuthorizationCompletionRequest request) => Task.Run(() => channel.GiftCardAuthorizationCompletion(request));

        public static Task<GiftCardReversalResponse> GiftCardReversalAsync(this ExpressSoapSync channel, GiftCardReversalRequest request) => Task.Run(() => channel.GiftCardReversal(request));

        public static Task<GiftCardReportResponse> GiftCardReportAsync(this ExpressSoapSync channel, GiftCardReportRequest request) => Task.Run(() => channel.GiftCardReport(request));

        /// <summary>
        /// Like every method here, this extension is found only where this namespace is imported
        /// and the receiver's static type is ExpressSoapSync. A variable typed as ExpressSoap calls
        /// its own interface method instead, and any signature change to the sync operation must be
        /// repeated here.
        /// </summary>
        public static Task<GiftCardBalanceTransferResponse> GiftCardBalanceTransferAsync(this ExpressSoapSync channel, GiftCardBalanceTransferRequest request) => Task.Run(() => channel.GiftCardBalanceTransfer(request));
    }
}
