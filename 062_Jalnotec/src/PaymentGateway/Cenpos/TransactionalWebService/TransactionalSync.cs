// The synchronous form of the Cenpos transactional port type (Transactional), which the generated
// TransactionalClient now has as its channel, as Paymetric's and Vantiv Express's: Mono's WCF names a task
// operation after the method ("...Async"). The extensions give the client the task forms it calls.
namespace Jalnotec.PaymentGateway.Cenpos.TransactionalWebService
{
    using System.ServiceModel;
    using System.Threading.Tasks;

    /// <summary>
    /// ConfigurationName is the contract name that endpoint configuration must refer to. It names
    /// the port type rather than this interface, so an endpoint entry written for the port type
    /// binds to this synchronous contract unchanged. Each Action and ReplyAction string must equal
    /// the service's SOAP action, because WCF routes requests and matches replies by those strings.
    /// Methods can be renamed freely, but these strings cannot.
    /// </summary>
    [ServiceContract(ConfigurationName = "Jalnotec.PaymentGateway.Cenpos.TransactionalWebService.Transactional")]
    public interface TransactionalSync
    {
        /// <summary>
        /// ProcessCard takes the base ProcessCardRequest, so a ProcessCardRecurringSaleRequest is
        /// also sent through this operation. It serializes because of the KnownType on
        /// ProcessCardRequest.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/Transactional/ProcessCard", ReplyAction = "http://tempuri.org/Transactional/ProcessCardResponse")]
        ProcessCardResponse ProcessCard(ProcessCardRequest request);

        /// <summary>
        /// Every operation here blocks the calling thread until the reply arrives or the channel
        /// times out or faults. A SOAP fault surfaces as a thrown exception rather than as a
        /// returned response.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/Transactional/ProcessCreditCard", ReplyAction = "http://tempuri.org/Transactional/ProcessCreditCardResponse")]
        ProcessCreditCardResponse ProcessCreditCard(ProcessCreditCardRequest request);

        [OperationContract(Action = "http://tempuri.org/Transactional/ProcessDebitCard", ReplyAction = "http://tempuri.org/Transactional/ProcessDebitCardResponse")]
        ProcessDebitCardResponse ProcessDebitCard(ProcessDebitCardRequest request);

        [OperationContract(Action = "http://tempuri.org/Transactional/ProcessSignature", ReplyAction = "http://tempuri.org/Transactional/ProcessSignatureResponse")]
        ProcessSignatureResponse ProcessSignature(ProcessSignatureRequest request);

        [OperationContract(Action = "http://tempuri.org/Transactional/GetCardTrx", ReplyAction = "http://tempuri.org/Transactional/GetCardTrxResponse")]
        GetCardTrxResponse GetCardTrx(GetCardTrxRequest request);

        /// <summary>
        /// GetCardTrx2 shares both message types with GetCardTrx, so its Action string alone
        /// decides which service operation runs.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/Transactional/GetCardTrx2", ReplyAction = "http://tempuri.org/Transactional/GetCardTrx2Response")]
        GetCardTrxResponse GetCardTrx2(GetCardTrxRequest request);

        [OperationContract(Action = "http://tempuri.org/Transactional/ProcessSettlement", ReplyAction = "http://tempuri.org/Transactional/ProcessSettlementResponse")]
        ProcessSettlementResponse ProcessSettlement(ProcessSettlementRequest request);

        [OperationContract(Action = "http://tempuri.org/Transactional/ProcessSynchronize", ReplyAction = "http://tempuri.org/Transactional/ProcessSynchronizeResponse")]
        ProcessSynchronizeResponse ProcessSynchronize(ProcessSynchronizeRequest request);

        [OperationContract(Action = "http://tempuri.org/Transactional/GetTrx", ReplyAction = "http://tempuri.org/Transactional/GetTrxResponse")]
        GetTrxResponse GetTrx(GetTrxRequest request);

        /// <summary>
        /// GetTrx2 likewise differs from GetTrx only in its Action.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/Transactional/GetTrx2", ReplyAction = "http://tempuri.org/Transactional/GetTrx2Response")]
        GetTrxResponse GetTrx2(GetTrxRequest request);

        [OperationContract(Action = "http://tempuri.org/Transactional/SendAuthFormEmail", ReplyAction = "http://tempuri.org/Transactional/SendAuthFormEmailResponse")]
        SendAuthFormEmailResponse SendAuthFormEmail(SendAuthFormEmailRequest request);

        [OperationContract(Action = "http://tempuri.org/Transactional/SendEmail", ReplyAction = "http://tempuri.org/Transactional/SendEmailResponse")]
        SendEmailResponse SendEmail(SendEmailRequest request);

        [OperationContract(Action = "http://tempuri.org/Transactional/PendingInvoice", ReplyAction = "http://tempuri.org/Transactional/PendingInvoiceResponse")]
        PendingInvoiceResponse PendingInvoice(PendingInvoiceRequest request);

        [OperationContract(Action = "http://tempuri.org/Transactional/GetEBPPInvoice", ReplyAction = "http://tempuri.org/Transactional/GetEBPPInvoiceResponse")]
        GetEBPPInvoiceResponse GetEBPPInvoice(GetEBPPInvoiceRequest request);

        [OperationContract(Action = "http://tempuri.org/Transactional/ProcessEBPPMarkAsPaid", ReplyAction = "http://tempuri.org/Transactional/ProcessEBPPMarkAsPaidResponse")]
        ProcessEBPPMarkAsPaidResponse ProcessEBPPMarkAsPaid(ProcessEBPPMarkAsPaidRequest request);

        /// <summary>
        /// From here on several method names start with Process while their message types start
        /// with Get. This mismatch is harmless because only the Action strings and contract names
        /// reach the wire.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/Transactional/ProcessGetRestaurantTrx", ReplyAction = "http://tempuri.org/Transactional/ProcessGetRestaurantTrxResponse")]
        GetRestaurantTrxResponse ProcessGetRestaurantTrx(GetRestaurantTrxRequest request);

        [OperationContract(Action = "http://tempuri.org/Transactional/ProcessGetAdditionalInformationTrx", ReplyAction = "http://tempuri.org/Transactional/ProcessGetAdditionalInformationTrxResponse")]
        GetAdditionalInformationTrxResponse ProcessGetAdditionalInformationTrx(GetAdditionalInformationTrxRequest request);

        [OperationContract(Action = "http://tempuri.org/Transactional/ProcessGetGenericLogIndustryProductsTrx", ReplyAction = "http://tempuri.org/Transactional/ProcessGetGenericLogIndustryProductsTrxResponse")]
        GetGenericLogIndustryProductsTrxResponse ProcessGetGenericLogIndustryProductsTrx(GetGenericLogIndustryProductsTrxRequest request);

        [OperationContract(Action = "http://tempuri.org/Transactional/ProcessGetLevelIIIInvoiceTrx", ReplyAction = "http://tempuri.org/Transactional/ProcessGetLevelIIIInvoiceTrxResponse")]
        GetLevelIIIInvoiceTrxResponse ProcessGetLevelIIIInvoiceTrx(GetLevelIIIInvoiceTrxRequest request);

        [OperationContract(Action = "http://tempuri.org/Transactional/ProcessGetFleetCardInvoiceTrx", ReplyAction = "http://tempuri.org/Transactional/ProcessGetFleetCardInvoiceTrxResponse")]
        GetFleetCardInvoiceTrxResponse ProcessGetFleetCardInvoiceTrx(GetFleetCardInvoiceTrxRequest request);

        [OperationContract(Action = "http://tempuri.org/Transactional/ProcessPayPal", ReplyAction = "http://tempuri.org/Transactional/ProcessPayPalResponse")]
        ProcessPayPalResponse ProcessPayPal(ProcessPayPalRequest request);

        [OperationContract(Action = "http://tempuri.org/Transactional/ProcessCash", ReplyAction = "http://tempuri.org/Transactional/ProcessCashResponse")]
        ProcessCashResponse ProcessCash(ProcessCashRequest request);

        [OperationContract(Action = "http://tempuri.org/Transactional/GetPayPalTrx", ReplyAction = "http://tempuri.org/Transactional/GetPayPalTrxResponse")]
        GetPayPalTrxResponse GetPayPalTrx(GetPayPalTrxRequest request);

        [OperationContract(Action = "http://tempuri.org/Transactional/GetRecurringTokenType", ReplyAction = "http://tempuri.org/Transactional/GetRecurringTokenTypeResponse")]
        GetRecurringTokenTypeResponse GetRecurringTokenType(GetRecurringTokenTypeRequest request);

        /// <summary>
        /// The Action and method name are plural, GetFleetProductCodes, while both message types
        /// are singular.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/Transactional/GetFleetProductCodes", ReplyAction = "http://tempuri.org/Transactional/GetFleetProductCodesResponse")]
        GetFleetProductCodeResponse GetFleetProductCodes(GetFleetProductCodeRequest request);

        [OperationContract(Action = "http://tempuri.org/Transactional/GetDepositTrx", ReplyAction = "http://tempuri.org/Transactional/GetDepositTrxResponse")]
        GetDepositTrxResponse GetDepositTrx(GetDepositTrxRequest request);

        [OperationContract(Action = "http://tempuri.org/Transactional/GetCashTrx", ReplyAction = "http://tempuri.org/Transactional/GetCashTrxResponse")]
        GetCashTrxResponse GetCashTrx(GetCashTrxRequest request);

        /// <summary>
        /// The Action names GetDonationsTrx, while the message types are GetDonationsRequest and
        /// GetDonationsResponse.
        /// </summary>
        [OperationContract(Action = "http://tempuri.org/Transactional/GetDonationsTrx", ReplyAction = "http://tempuri.org/Transactional/GetDonationsTrxResponse")]
        GetDonationsResponse GetDonationsTrx(GetDonationsRequest request);
    }

    /// <summary>
    /// Wraps each synchronous operation in Task.Run so the client can await it. The call still
    /// occupies a thread-pool thread for its whole round trip, and there is no cancellation token.
    /// An exception thrown by the channel is stored in the task and rethrown where the task is
    /// awaited. For example, awaiting channel.ProcessCreditCardAsync(request) runs
    /// channel.ProcessCreditCard(request) on the pool and completes with that
    /// ProcessCreditCardResponse.
    /// </summary>
    public static class TransactionalSyncExtensions
    {
        /// <summary>
        /// As extension methods on the interface, these apply to any TransactionalSync
        /// implementation, including a WCF channel. The lambda captures the channel, so it must
        /// stay open until the returned task has finished, or the call fails inside the task.
        /// </summary>
        public static Task<ProcessCardResponse> ProcessCardAsync(this TransactionalSync channel, ProcessCardRequest request) => Task.Run(() => channel.ProcessCard(request));

        /// <summary>
        /// The lambda captures a reference to the request, not a copy. Changing its members after
        /// this method returns but before the task runs changes what is actually sent.
        /// </summary>
        public static Task<ProcessCreditCardResponse> ProcessCreditCardAsync(this TransactionalSync channel, ProcessCreditCardRequest request) => Task.Run(() => channel.ProcessCreditCard(request));

        public static Task<ProcessDebitCardResponse> ProcessDebitCardAsync(this TransactionalSync channel, ProcessDebitCardRequest request) => Task.Run(() => channel.ProcessDebitCard(request));

        public static Task<ProcessSignatureResponse> ProcessSignatureAsync(this TransactionalSync channel, ProcessSignatureRequest request) => Task.Run(() => channel.ProcessSignature(request));

        public static Task<GetCardTrxResponse> GetCardTrxAsync(this TransactionalSync channel, GetCardTrxRequest request) => Task.Run(() => channel.GetCardTrx(request));

        /// <summary>
        /// GetCardTrx2Async and GetTrx2Async take the same request types as their unnumbered
        /// counterparts, so calling the wrong one still compiles and simply reaches the other
        /// operation.
        /// </summary>
        public static Task<GetCardTrxResponse> GetCardTrx2Async(this TransactionalSync channel, GetCardTrxRequest request) => Task.Run(() => channel.GetCardTrx2(request));

        public static Task<ProcessSettlementResponse> ProcessSettlementAsync(this TransactionalSync channel, ProcessSettlementRequest request) => Task.Run(() => channel.ProcessSettlement(request));

        public static Task<ProcessSynchronizeResponse> ProcessSynchronizeAsync(this TransactionalSync channel, ProcessSynchronizeRequest request) => Task.Run(() => channel.ProcessSynchronize(request));

        public static Task<GetTrxResponse> GetTrxAsync(this TransactionalSync channel, GetTrxRequest request) => Task.Run(() => channel.GetTrx(request));

        public static Task<GetTrxResponse> GetTrx2Async(this TransactionalSync channel, GetTrxRequest request) => Task.Run(() => channel.GetTrx2(request));

        /// <summary>
        /// SendAuthFormEmailAsync and the wrappers that follow use the same one-line pattern. None
        /// adds retries, timeouts or logging; any timeout comes only from the channel's own
        /// settings.
        /// </summary>
        public static Task<SendAuthFormEmailResponse> SendAuthFormEmailAsync(this TransactionalSync channel, SendAuthFormEmailRequest request) => Task.Run(() => channel.SendAuthFormEmail(request));

        public static Task<SendEmailResponse> SendEmailAsync(this TransactionalSync channel, SendEmailRequest request) => Task.Run(() => channel.SendEmail(request));

        public static Task<PendingInvoiceResponse> PendingInvoiceAsync(this TransactionalSync channel, PendingInvoiceRequest request) => Task.Run(() => channel.PendingInvoice(request));

        public static Task<GetEBPPInvoiceResponse> GetEBPPInvoiceAsync(this TransactionalSync channel, GetEBPPInvoiceRequest request) => Task.Run(() => channel.GetEBPPInvoice(request));

        public static Task<ProcessEBPPMarkAsPaidResponse> ProcessEBPPMarkAsPaidAsync(this TransactionalSync channel, ProcessEBPPMarkAsPaidRequest request) => Task.Run(() => channel.ProcessEBPPMarkAsPaid(request));

        /// <summary>
        /// Keeps the interface member's Process prefix and its Get-named response type, so the
        /// wrapper and the operation it calls share one name.
        /// </summary>
        public static Task<GetRestaurantTrxResponse> ProcessGetRestaurantTrxAsync(this TransactionalSync channel, GetRestaurantTrxRequest request) => Task.Run(() => channel.ProcessGetRestaurantTrx(request));

        public static Task<GetAdditionalInformationTrxResponse> ProcessGetAdditionalInformationTrxAsync(this TransactionalSync channel, GetAdditionalInformationTrxRequest request) => Task.Run(() => channel.ProcessGetAdditionalInformationTrx(request));

        public static Task<GetGenericLogIndustryProductsTrxResponse> ProcessGetGenericLogIndustryProductsTrxAsync(this TransactionalSync channel, GetGenericLogIndustryProductsTrxRequest request) => Task.Run(() => channel.ProcessGetGenericLogIndustryProductsTrx(request));

        public static Task<GetLevelIIIInvoiceTrxResponse> ProcessGetLevelIIIInvoiceTrxAsync(this TransactionalSync channel, GetLevelIIIInvoiceTrxRequest request) => Task.Run(() => channel.ProcessGetLevelIIIInvoiceTrx(request));

        public static Task<GetFleetCardInvoiceTrxResponse> ProcessGetFleetCardInvoiceTrxAsync(this TransactionalSync channel, GetFleetCardInvoiceTrxRequest request) => Task.Run(() => channel.ProcessGetFleetCardInvoiceTrx(request));

        public static Task<ProcessPayPalResponse> ProcessPayPalAsync(this TransactionalSync channel, ProcessPayPalRequest request) => Task.Run(() => channel.ProcessPayPal(request));

        public static Task<ProcessCashResponse> ProcessCashAsync(this TransactionalSync channel, ProcessCashRequest request) => Task.Run(() => channel.ProcessCash(request));

        public static Task<GetPayPalTrxResponse> GetPayPalTrxAsync(this TransactionalSync channel, GetPayPalTrxRequest request) => Task.Run(() => channel.GetPayPalTrx(request));

        public static Task<GetRecurringTokenTypeResponse> GetRecurringTokenTypeAsync(this TransactionalSync channel, GetRecurringTokenTypeRequest request) => Task.Run(() => channel.GetRecurringTokenType(request));

        /// <summary>
        /// Plural method name with singular request and response types, exactly as on the
        /// interface.
        /// </summary>
        public static Task<GetFleetProductCodeResponse> GetFleetProductCodesAsync(this TransactionalSync channel, GetFleetProductCodeRequest request) => Task.Run(() => channel.GetFleetProductCodes(request));

        public static Task<GetDepositTrxResponse> GetDepositTrxAsync(this TransactionalSync channel, GetDepositTrxRequest request) => Task.Run(() => channel.GetDepositTrx(request));

        public static Task<GetCashTrxResponse> GetCashTrxAsync(this TransactionalSync channel, GetCashTrxRequest request) => Task.Run(() => channel.GetCashTrx(request));

        /// <summary>
        /// This is the last wrapper. An operation added to the interface has no task form until a
        /// matching method is added to this class.
        /// </summary>
        public static Task<GetDonationsResponse> GetDonationsTrxAsync(this TransactionalSync channel, GetDonationsRequest request) => Task.Run(() => channel.GetDonationsTrx(request));
    }
}
