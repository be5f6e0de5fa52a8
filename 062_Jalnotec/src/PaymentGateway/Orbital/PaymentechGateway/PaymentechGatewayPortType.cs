namespace Jalnotec.PaymentGateway.Orbital.PaymentechGateway
{
    using System;
    using System.CodeDom.Compiler;
    using System.ServiceModel;
    using System.Threading.Tasks;
    using System.Xml.Serialization;
    
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [ServiceContractAttribute(Namespace="https://ws.paymentech.net/PaymentechGateway/wsdl/PaymentechGateway.wsdl", ConfigurationName="Jalnotec.PaymentGateway.Orbital.PaymentechGateway.PaymentechGatewayPortType")]
    public interface PaymentechGatewayPortType
    {
        [OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<NewOrderResponse> NewOrderAsync(NewOrderRequest request);
        
        [OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<LogMessageResponse> LogMessageAsync(LogMessageRequest request);
        
        [OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<MarkForCaptureResponse> MarkForCaptureAsync(MarkForCaptureRequest request);
        
        [OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<MarkForCapture2Response> MarkForCapture2Async(MarkForCapture2Request request);
        
        [OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<MFCResponse> MFCAsync(MFCRequest request);
        
        [OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<ReversalResponse> ReversalAsync(ReversalRequest request);
        
        [OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<EndOfDayResponse> EndOfDayAsync(EndOfDayRequest request);
        
        [OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<ProfileAddResponse> ProfileAddAsync(ProfileAddRequest request);
        
        [OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<ProfileChangeResponse> ProfileChangeAsync(ProfileChangeRequest request);
        
        [OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<ProfileDeleteResponse> ProfileDeleteAsync(ProfileDeleteRequest request);
        
        [OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<ProfileFetchResponse> ProfileFetchAsync(ProfileFetchRequest request);
        
        [OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<FlexCacheResponse> FlexCacheAsync(FlexCacheRequest request);
        
        [OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<UnmarkResponse> UnmarkAsync(UnmarkRequest request);
        
        [OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<InquiryResponse> InquiryAsync(InquiryRequest request);
        
        [OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<AccountUpdaterResponse> AccountUpdaterAsync(AccountUpdaterRequest request);
        
        [OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<SafetechFraudAnalysisResponse> SafetechFraudAnalysisAsync(SafetechFraudAnalysisRequest request);
        
        [OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<EMVHostParametersDownloadResponse> EMVHostParametersDownloadAsync(EMVHostParametersDownloadRequest request);
        
        [OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<TokenServiceResponse> TokenServiceAsync(TokenServiceRequest1 request);
        
        [OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<TransactionStatusResponse> TransactionStatusAsync(TransactionStatusRequest request);
    }
}
