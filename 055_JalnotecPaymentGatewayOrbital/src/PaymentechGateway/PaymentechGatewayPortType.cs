namespace Jalnotec.PaymentGateway.Orbital.PaymentechGateway {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="https://ws.paymentech.net/PaymentechGateway/wsdl/PaymentechGateway.wsdl", ConfigurationName="Jalnotec.PaymentGateway.Orbital.PaymentechGateway.PaymentechGatewayPortType")]
    public interface PaymentechGatewayPortType {
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Jalnotec.PaymentGateway.Orbital.PaymentechGateway.NewOrderResponse> NewOrderAsync(Jalnotec.PaymentGateway.Orbital.PaymentechGateway.NewOrderRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Jalnotec.PaymentGateway.Orbital.PaymentechGateway.LogMessageResponse> LogMessageAsync(Jalnotec.PaymentGateway.Orbital.PaymentechGateway.LogMessageRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Jalnotec.PaymentGateway.Orbital.PaymentechGateway.MarkForCaptureResponse> MarkForCaptureAsync(Jalnotec.PaymentGateway.Orbital.PaymentechGateway.MarkForCaptureRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Jalnotec.PaymentGateway.Orbital.PaymentechGateway.MarkForCapture2Response> MarkForCapture2Async(Jalnotec.PaymentGateway.Orbital.PaymentechGateway.MarkForCapture2Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Jalnotec.PaymentGateway.Orbital.PaymentechGateway.MFCResponse> MFCAsync(Jalnotec.PaymentGateway.Orbital.PaymentechGateway.MFCRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Jalnotec.PaymentGateway.Orbital.PaymentechGateway.ReversalResponse> ReversalAsync(Jalnotec.PaymentGateway.Orbital.PaymentechGateway.ReversalRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Jalnotec.PaymentGateway.Orbital.PaymentechGateway.EndOfDayResponse> EndOfDayAsync(Jalnotec.PaymentGateway.Orbital.PaymentechGateway.EndOfDayRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Jalnotec.PaymentGateway.Orbital.PaymentechGateway.ProfileAddResponse> ProfileAddAsync(Jalnotec.PaymentGateway.Orbital.PaymentechGateway.ProfileAddRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Jalnotec.PaymentGateway.Orbital.PaymentechGateway.ProfileChangeResponse> ProfileChangeAsync(Jalnotec.PaymentGateway.Orbital.PaymentechGateway.ProfileChangeRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Jalnotec.PaymentGateway.Orbital.PaymentechGateway.ProfileDeleteResponse> ProfileDeleteAsync(Jalnotec.PaymentGateway.Orbital.PaymentechGateway.ProfileDeleteRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Jalnotec.PaymentGateway.Orbital.PaymentechGateway.ProfileFetchResponse> ProfileFetchAsync(Jalnotec.PaymentGateway.Orbital.PaymentechGateway.ProfileFetchRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Jalnotec.PaymentGateway.Orbital.PaymentechGateway.FlexCacheResponse> FlexCacheAsync(Jalnotec.PaymentGateway.Orbital.PaymentechGateway.FlexCacheRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Jalnotec.PaymentGateway.Orbital.PaymentechGateway.UnmarkResponse> UnmarkAsync(Jalnotec.PaymentGateway.Orbital.PaymentechGateway.UnmarkRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Jalnotec.PaymentGateway.Orbital.PaymentechGateway.InquiryResponse> InquiryAsync(Jalnotec.PaymentGateway.Orbital.PaymentechGateway.InquiryRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Jalnotec.PaymentGateway.Orbital.PaymentechGateway.AccountUpdaterResponse> AccountUpdaterAsync(Jalnotec.PaymentGateway.Orbital.PaymentechGateway.AccountUpdaterRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Jalnotec.PaymentGateway.Orbital.PaymentechGateway.SafetechFraudAnalysisResponse> SafetechFraudAnalysisAsync(Jalnotec.PaymentGateway.Orbital.PaymentechGateway.SafetechFraudAnalysisRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Jalnotec.PaymentGateway.Orbital.PaymentechGateway.EMVHostParametersDownloadResponse> EMVHostParametersDownloadAsync(Jalnotec.PaymentGateway.Orbital.PaymentechGateway.EMVHostParametersDownloadRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Jalnotec.PaymentGateway.Orbital.PaymentechGateway.TokenServiceResponse> TokenServiceAsync(Jalnotec.PaymentGateway.Orbital.PaymentechGateway.TokenServiceRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Jalnotec.PaymentGateway.Orbital.PaymentechGateway.TransactionStatusResponse> TransactionStatusAsync(Jalnotec.PaymentGateway.Orbital.PaymentechGateway.TransactionStatusRequest request);
    }
}
