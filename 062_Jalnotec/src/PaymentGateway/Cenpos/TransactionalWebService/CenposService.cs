namespace Jalnotec.PaymentGateway.Cenpos.TransactionalWebService {
    using System;
    using System.ServiceModel;
    using System.Threading.Tasks;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Runtime.Serialization.DataContractAttribute(Name="EbtCardType", Namespace="http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.Common")]
    public enum EbtCardType : short {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FoodAndStamps = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CashBenefits = 2,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="Jalnotec.PaymentGateway.Cenpos.TransactionalWebService.Transactional")]
    public interface Transactional {
        
        // CODEGEN: Generating message contract since the wrapper name (ProcessCardRequest) of message ProcessCardRequest does not match the default value (ProcessCard)
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Transactional/ProcessCard", ReplyAction="http://tempuri.org/Transactional/ProcessCardResponse")]
        System.Threading.Tasks.Task<ProcessCardResponse> ProcessCardAsync(ProcessCardRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (ProcessCreditCardRequest) of message ProcessCreditCardRequest does not match the default value (ProcessCreditCard)
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Transactional/ProcessCreditCard", ReplyAction="http://tempuri.org/Transactional/ProcessCreditCardResponse")]
        System.Threading.Tasks.Task<ProcessCreditCardResponse> ProcessCreditCardAsync(ProcessCreditCardRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (ProcessDebitCardRequest) of message ProcessDebitCardRequest does not match the default value (ProcessDebitCard)
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Transactional/ProcessDebitCard", ReplyAction="http://tempuri.org/Transactional/ProcessDebitCardResponse")]
        System.Threading.Tasks.Task<ProcessDebitCardResponse> ProcessDebitCardAsync(ProcessDebitCardRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (ProcessSignatureRequest) of message ProcessSignatureRequest does not match the default value (ProcessSignature)
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Transactional/ProcessSignature", ReplyAction="http://tempuri.org/Transactional/ProcessSignatureResponse")]
        System.Threading.Tasks.Task<ProcessSignatureResponse> ProcessSignatureAsync(ProcessSignatureRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetCardTrxRequest) of message GetCardTrxRequest does not match the default value (GetCardTrx)
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Transactional/GetCardTrx", ReplyAction="http://tempuri.org/Transactional/GetCardTrxResponse")]
        System.Threading.Tasks.Task<GetCardTrxResponse> GetCardTrxAsync(GetCardTrxRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetCardTrx2Request) of message GetCardTrx2Request does not match the default value (GetCardTrx2)
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Transactional/GetCardTrx2", ReplyAction="http://tempuri.org/Transactional/GetCardTrx2Response")]
        System.Threading.Tasks.Task<GetCardTrxResponse> GetCardTrx2Async(GetCardTrxRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (ProcessSettlementRequest) of message ProcessSettlementRequest does not match the default value (ProcessSettlement)
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Transactional/ProcessSettlement", ReplyAction="http://tempuri.org/Transactional/ProcessSettlementResponse")]
        System.Threading.Tasks.Task<ProcessSettlementResponse> ProcessSettlementAsync(ProcessSettlementRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (ProcessSynchronizeRequest) of message ProcessSynchronizeRequest does not match the default value (ProcessSynchronize)
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Transactional/ProcessSynchronize", ReplyAction="http://tempuri.org/Transactional/ProcessSynchronizeResponse")]
        System.Threading.Tasks.Task<ProcessSynchronizeResponse> ProcessSynchronizeAsync(ProcessSynchronizeRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetTrxRequest) of message GetTrxRequest does not match the default value (GetTrx)
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Transactional/GetTrx", ReplyAction="http://tempuri.org/Transactional/GetTrxResponse")]
        System.Threading.Tasks.Task<GetTrxResponse> GetTrxAsync(GetTrxRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetTrx2Request) of message GetTrx2Request does not match the default value (GetTrx2)
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Transactional/GetTrx2", ReplyAction="http://tempuri.org/Transactional/GetTrx2Response")]
        System.Threading.Tasks.Task<GetTrxResponse> GetTrx2Async(GetTrxRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (SendAuthFormEmailRequest) of message SendAuthFormEmailRequest does not match the default value (SendAuthFormEmail)
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Transactional/SendAuthFormEmail", ReplyAction="http://tempuri.org/Transactional/SendAuthFormEmailResponse")]
        System.Threading.Tasks.Task<SendAuthFormEmailResponse> SendAuthFormEmailAsync(SendAuthFormEmailRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (SendEmailRequest) of message SendEmailRequest does not match the default value (SendEmail)
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Transactional/SendEmail", ReplyAction="http://tempuri.org/Transactional/SendEmailResponse")]
        System.Threading.Tasks.Task<SendEmailResponse> SendEmailAsync(SendEmailRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (PendingInvoiceRequest) of message PendingInvoiceRequest does not match the default value (PendingInvoice)
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Transactional/PendingInvoice", ReplyAction="http://tempuri.org/Transactional/PendingInvoiceResponse")]
        System.Threading.Tasks.Task<PendingInvoiceResponse> PendingInvoiceAsync(PendingInvoiceRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetEBPPInvoiceRequest) of message GetEBPPInvoiceRequest does not match the default value (GetEBPPInvoice)
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Transactional/GetEBPPInvoice", ReplyAction="http://tempuri.org/Transactional/GetEBPPInvoiceResponse")]
        System.Threading.Tasks.Task<GetEBPPInvoiceResponse> GetEBPPInvoiceAsync(GetEBPPInvoiceRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (ProcessEBPPMarkAsPaidRequest) of message ProcessEBPPMarkAsPaidRequest does not match the default value (ProcessEBPPMarkAsPaid)
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Transactional/ProcessEBPPMarkAsPaid", ReplyAction="http://tempuri.org/Transactional/ProcessEBPPMarkAsPaidResponse")]
        System.Threading.Tasks.Task<ProcessEBPPMarkAsPaidResponse> ProcessEBPPMarkAsPaidAsync(ProcessEBPPMarkAsPaidRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetRestaurantTrxRequest) of message GetRestaurantTrxRequest does not match the default value (ProcessGetRestaurantTrx)
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Transactional/ProcessGetRestaurantTrx", ReplyAction="http://tempuri.org/Transactional/ProcessGetRestaurantTrxResponse")]
        System.Threading.Tasks.Task<GetRestaurantTrxResponse> ProcessGetRestaurantTrxAsync(GetRestaurantTrxRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetAdditionalInformationTrxRequest) of message GetAdditionalInformationTrxRequest does not match the default value (ProcessGetAdditionalInformationTrx)
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Transactional/ProcessGetAdditionalInformationTrx", ReplyAction="http://tempuri.org/Transactional/ProcessGetAdditionalInformationTrxResponse")]
        System.Threading.Tasks.Task<GetAdditionalInformationTrxResponse> ProcessGetAdditionalInformationTrxAsync(GetAdditionalInformationTrxRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetGenericLogIndustryProductsTrxRequest) of message GetGenericLogIndustryProductsTrxRequest does not match the default value (ProcessGetGenericLogIndustryProductsTrx)
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Transactional/ProcessGetGenericLogIndustryProductsTrx", ReplyAction="http://tempuri.org/Transactional/ProcessGetGenericLogIndustryProductsTrxResponse")]
        System.Threading.Tasks.Task<GetGenericLogIndustryProductsTrxResponse> ProcessGetGenericLogIndustryProductsTrxAsync(GetGenericLogIndustryProductsTrxRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetLevelIIIInvoiceTrxRequest) of message GetLevelIIIInvoiceTrxRequest does not match the default value (ProcessGetLevelIIIInvoiceTrx)
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Transactional/ProcessGetLevelIIIInvoiceTrx", ReplyAction="http://tempuri.org/Transactional/ProcessGetLevelIIIInvoiceTrxResponse")]
        System.Threading.Tasks.Task<GetLevelIIIInvoiceTrxResponse> ProcessGetLevelIIIInvoiceTrxAsync(GetLevelIIIInvoiceTrxRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetFleetCardInvoiceTrxRequest) of message GetFleetCardInvoiceTrxRequest does not match the default value (ProcessGetFleetCardInvoiceTrx)
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Transactional/ProcessGetFleetCardInvoiceTrx", ReplyAction="http://tempuri.org/Transactional/ProcessGetFleetCardInvoiceTrxResponse")]
        System.Threading.Tasks.Task<GetFleetCardInvoiceTrxResponse> ProcessGetFleetCardInvoiceTrxAsync(GetFleetCardInvoiceTrxRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (ProcessPayPalRequest) of message ProcessPayPalRequest does not match the default value (ProcessPayPal)
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Transactional/ProcessPayPal", ReplyAction="http://tempuri.org/Transactional/ProcessPayPalResponse")]
        System.Threading.Tasks.Task<ProcessPayPalResponse> ProcessPayPalAsync(ProcessPayPalRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (ProcessCashRequest) of message ProcessCashRequest does not match the default value (ProcessCash)
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Transactional/ProcessCash", ReplyAction="http://tempuri.org/Transactional/ProcessCashResponse")]
        System.Threading.Tasks.Task<ProcessCashResponse> ProcessCashAsync(ProcessCashRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetPayPalTrxRequest) of message GetPayPalTrxRequest does not match the default value (GetPayPalTrx)
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Transactional/GetPayPalTrx", ReplyAction="http://tempuri.org/Transactional/GetPayPalTrxResponse")]
        System.Threading.Tasks.Task<GetPayPalTrxResponse> GetPayPalTrxAsync(GetPayPalTrxRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetRecurringTokenTypeRequest) of message GetRecurringTokenTypeRequest does not match the default value (GetRecurringTokenType)
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Transactional/GetRecurringTokenType", ReplyAction="http://tempuri.org/Transactional/GetRecurringTokenTypeResponse")]
        System.Threading.Tasks.Task<GetRecurringTokenTypeResponse> GetRecurringTokenTypeAsync(GetRecurringTokenTypeRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetFleetProductCodeRequest) of message GetFleetProductCodeRequest does not match the default value (GetFleetProductCodes)
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Transactional/GetFleetProductCodes", ReplyAction="http://tempuri.org/Transactional/GetFleetProductCodesResponse")]
        System.Threading.Tasks.Task<GetFleetProductCodeResponse> GetFleetProductCodesAsync(GetFleetProductCodeRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetDepositTrxRequest) of message GetDepositTrxRequest does not match the default value (GetDepositTrx)
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Transactional/GetDepositTrx", ReplyAction="http://tempuri.org/Transactional/GetDepositTrxResponse")]
        System.Threading.Tasks.Task<GetDepositTrxResponse> GetDepositTrxAsync(GetDepositTrxRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetCashTrxRequest) of message GetCashTrxRequest does not match the default value (GetCashTrx)
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Transactional/GetCashTrx", ReplyAction="http://tempuri.org/Transactional/GetCashTrxResponse")]
        System.Threading.Tasks.Task<GetCashTrxResponse> GetCashTrxAsync(GetCashTrxRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetDonationsRequest) of message GetDonationsTrxRequest does not match the default value (GetDonationsTrx)
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Transactional/GetDonationsTrx", ReplyAction="http://tempuri.org/Transactional/GetDonationsTrxResponse")]
        System.Threading.Tasks.Task<GetDonationsResponse> GetDonationsTrxAsync(GetDonationsRequest request);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TransformType", Namespace="http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.Common")]
    public enum TransformType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        XML = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DELIM = 1,
    }
}
