namespace Jalnotec.PaymentGateway.Orbital.PaymentechGateway {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="EMVParametersResponse", WrapperNamespace="urn:ws.paymentech.net/PaymentechGateway", IsWrapped=true)]
    public class EMVHostParametersDownloadResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:ws.paymentech.net/PaymentechGateway", Order=0)]
        public EMVParametersResponseElement @return;
        
        public EMVHostParametersDownloadResponse() {
        }
        
        public EMVHostParametersDownloadResponse(EMVParametersResponseElement @return) {
            this.@return = @return;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="TokenService", WrapperNamespace="urn:ws.paymentech.net/PaymentechGateway", IsWrapped=true)]
    public class TokenServiceRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:ws.paymentech.net/PaymentechGateway", Order=0)]
        public TokenServiceRequest tokenServiceRequest;
        
        public TokenServiceRequest1() {
        }
        
        public TokenServiceRequest1(TokenServiceRequest tokenServiceRequest) {
            this.tokenServiceRequest = tokenServiceRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="TokenServiceResponse", WrapperNamespace="urn:ws.paymentech.net/PaymentechGateway", IsWrapped=true)]
    public class TokenServiceResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:ws.paymentech.net/PaymentechGateway", Order=0)]
        public TokenServiceResponseElement @return;
        
        public TokenServiceResponse() {
        }
        
        public TokenServiceResponse(TokenServiceResponseElement @return) {
            this.@return = @return;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="TransactionStatus", WrapperNamespace="urn:ws.paymentech.net/PaymentechGateway", IsWrapped=true)]
    public class TransactionStatusRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:ws.paymentech.net/PaymentechGateway", Order=0)]
        public TransactionStatusElement transactionStatusRequest;
        
        public TransactionStatusRequest() {
        }
        
        public TransactionStatusRequest(TransactionStatusElement transactionStatusRequest) {
            this.transactionStatusRequest = transactionStatusRequest;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="TransactionStatusResponse", WrapperNamespace="urn:ws.paymentech.net/PaymentechGateway", IsWrapped=true)]
    public class TransactionStatusResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:ws.paymentech.net/PaymentechGateway", Order=0)]
        public TransactionStatusResponseElement @return;
        
        public TransactionStatusResponse() {
        }
        
        public TransactionStatusResponse(TransactionStatusResponseElement @return) {
            this.@return = @return;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    public class PaymentechGatewayPortTypeClient : System.ServiceModel.ClientBase<Jalnotec.PaymentGateway.Orbital.PaymentechGateway.PaymentechGatewayPortTypeSync>, Jalnotec.PaymentGateway.Orbital.PaymentechGateway.PaymentechGatewayPortType {
        
        public PaymentechGatewayPortTypeClient(EndpointConfiguration endpointConfiguration) : 
                base(PaymentechGatewayPortTypeClient.GetBindingForEndpoint(endpointConfiguration), PaymentechGatewayPortTypeClient.GetEndpointAddress(endpointConfiguration)) {
            this.Endpoint.Name = endpointConfiguration.ToString();
        }
        
        public PaymentechGatewayPortTypeClient(EndpointConfiguration endpointConfiguration, string remoteAddress) : 
                base(PaymentechGatewayPortTypeClient.GetBindingForEndpoint(endpointConfiguration), new System.ServiceModel.EndpointAddress(remoteAddress)) {
            this.Endpoint.Name = endpointConfiguration.ToString();
        }
        
        public PaymentechGatewayPortTypeClient(EndpointConfiguration endpointConfiguration, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(PaymentechGatewayPortTypeClient.GetBindingForEndpoint(endpointConfiguration), remoteAddress) {
            this.Endpoint.Name = endpointConfiguration.ToString();
        }
        
        public PaymentechGatewayPortTypeClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<NewOrderResponse> PaymentechGatewayPortType.NewOrderAsync(NewOrderRequest request) {
            return base.Channel.NewOrderAsync(request);
        }
        
        public System.Threading.Tasks.Task<NewOrderResponse> NewOrderAsync(NewOrderRequestElement newOrderRequest) {
            NewOrderRequest inValue = new NewOrderRequest();
            inValue.newOrderRequest = newOrderRequest;
            return ((Jalnotec.PaymentGateway.Orbital.PaymentechGateway.PaymentechGatewayPortType)(this)).NewOrderAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<LogMessageResponse> PaymentechGatewayPortType.LogMessageAsync(LogMessageRequest request) {
            return base.Channel.LogMessageAsync(request);
        }
        
        public System.Threading.Tasks.Task<LogMessageResponse> LogMessageAsync(LogMessageRequestElement logMessageRequest) {
            LogMessageRequest inValue = new LogMessageRequest();
            inValue.logMessageRequest = logMessageRequest;
            return ((Jalnotec.PaymentGateway.Orbital.PaymentechGateway.PaymentechGatewayPortType)(this)).LogMessageAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<MarkForCaptureResponse> PaymentechGatewayPortType.MarkForCaptureAsync(MarkForCaptureRequest request) {
            return base.Channel.MarkForCaptureAsync(request);
        }
        
        public System.Threading.Tasks.Task<MarkForCaptureResponse> MarkForCaptureAsync(MarkForCaptureElement markForCaptureRequest) {
            MarkForCaptureRequest inValue = new MarkForCaptureRequest();
            inValue.markForCaptureRequest = markForCaptureRequest;
            return ((Jalnotec.PaymentGateway.Orbital.PaymentechGateway.PaymentechGatewayPortType)(this)).MarkForCaptureAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<MarkForCapture2Response> PaymentechGatewayPortType.MarkForCapture2Async(MarkForCapture2Request request) {
            return base.Channel.MarkForCapture2Async(request);
        }
        
        public System.Threading.Tasks.Task<MarkForCapture2Response> MarkForCapture2Async(MarkForCapture2Element markForCaptureRequest) {
            MarkForCapture2Request inValue = new MarkForCapture2Request();
            inValue.markForCaptureRequest = markForCaptureRequest;
            return ((Jalnotec.PaymentGateway.Orbital.PaymentechGateway.PaymentechGatewayPortType)(this)).MarkForCapture2Async(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<MFCResponse> PaymentechGatewayPortType.MFCAsync(MFCRequest request) {
            return base.Channel.MFCAsync(request);
        }
        
        public System.Threading.Tasks.Task<MFCResponse> MFCAsync(MFCElement mfcRequest) {
            MFCRequest inValue = new MFCRequest();
            inValue.mfcRequest = mfcRequest;
            return ((Jalnotec.PaymentGateway.Orbital.PaymentechGateway.PaymentechGatewayPortType)(this)).MFCAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ReversalResponse> PaymentechGatewayPortType.ReversalAsync(ReversalRequest request) {
            return base.Channel.ReversalAsync(request);
        }
        
        public System.Threading.Tasks.Task<ReversalResponse> ReversalAsync(ReversalElement reversalRequest) {
            ReversalRequest inValue = new ReversalRequest();
            inValue.reversalRequest = reversalRequest;
            return ((Jalnotec.PaymentGateway.Orbital.PaymentechGateway.PaymentechGatewayPortType)(this)).ReversalAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<EndOfDayResponse> PaymentechGatewayPortType.EndOfDayAsync(EndOfDayRequest request) {
            return base.Channel.EndOfDayAsync(request);
        }
        
        public System.Threading.Tasks.Task<EndOfDayResponse> EndOfDayAsync(EndOfDayElement endOfDayRequest) {
            EndOfDayRequest inValue = new EndOfDayRequest();
            inValue.endOfDayRequest = endOfDayRequest;
            return ((Jalnotec.PaymentGateway.Orbital.PaymentechGateway.PaymentechGatewayPortType)(this)).EndOfDayAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ProfileAddResponse> PaymentechGatewayPortType.ProfileAddAsync(ProfileAddRequest request) {
            return base.Channel.ProfileAddAsync(request);
        }
        
        public System.Threading.Tasks.Task<ProfileAddResponse> ProfileAddAsync(ProfileAddElement profileAddRequest) {
            ProfileAddRequest inValue = new ProfileAddRequest();
            inValue.profileAddRequest = profileAddRequest;
            return ((Jalnotec.PaymentGateway.Orbital.PaymentechGateway.PaymentechGatewayPortType)(this)).ProfileAddAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ProfileChangeResponse> PaymentechGatewayPortType.ProfileChangeAsync(ProfileChangeRequest request) {
            return base.Channel.ProfileChangeAsync(request);
        }
        
        public System.Threading.Tasks.Task<ProfileChangeResponse> ProfileChangeAsync(ProfileChangeElement profileChangeRequest) {
            ProfileChangeRequest inValue = new ProfileChangeRequest();
            inValue.profileChangeRequest = profileChangeRequest;
            return ((Jalnotec.PaymentGateway.Orbital.PaymentechGateway.PaymentechGatewayPortType)(this)).ProfileChangeAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ProfileDeleteResponse> PaymentechGatewayPortType.ProfileDeleteAsync(ProfileDeleteRequest request) {
            return base.Channel.ProfileDeleteAsync(request);
        }
        
        public System.Threading.Tasks.Task<ProfileDeleteResponse> ProfileDeleteAsync(ProfileDeleteElement profileDeleteRequest) {
            ProfileDeleteRequest inValue = new ProfileDeleteRequest();
            inValue.profileDeleteRequest = profileDeleteRequest;
            return ((Jalnotec.PaymentGateway.Orbital.PaymentechGateway.PaymentechGatewayPortType)(this)).ProfileDeleteAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ProfileFetchResponse> PaymentechGatewayPortType.ProfileFetchAsync(ProfileFetchRequest request) {
            return base.Channel.ProfileFetchAsync(request);
        }
        
        public System.Threading.Tasks.Task<ProfileFetchResponse> ProfileFetchAsync(ProfileFetchElement profileFetchRequest) {
            ProfileFetchRequest inValue = new ProfileFetchRequest();
            inValue.profileFetchRequest = profileFetchRequest;
            return ((Jalnotec.PaymentGateway.Orbital.PaymentechGateway.PaymentechGatewayPortType)(this)).ProfileFetchAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<FlexCacheResponse> PaymentechGatewayPortType.FlexCacheAsync(FlexCacheRequest request) {
            return base.Channel.FlexCacheAsync(request);
        }
        
        public System.Threading.Tasks.Task<FlexCacheResponse> FlexCacheAsync(FlexCacheElement flexCacheRequest) {
            FlexCacheRequest inValue = new FlexCacheRequest();
            inValue.flexCacheRequest = flexCacheRequest;
            return ((Jalnotec.PaymentGateway.Orbital.PaymentechGateway.PaymentechGatewayPortType)(this)).FlexCacheAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<UnmarkResponse> PaymentechGatewayPortType.UnmarkAsync(UnmarkRequest request) {
            return base.Channel.UnmarkAsync(request);
        }
        
        public System.Threading.Tasks.Task<UnmarkResponse> UnmarkAsync(UnmarkElement unmarkRequest) {
            UnmarkRequest inValue = new UnmarkRequest();
            inValue.unmarkRequest = unmarkRequest;
            return ((Jalnotec.PaymentGateway.Orbital.PaymentechGateway.PaymentechGatewayPortType)(this)).UnmarkAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<InquiryResponse> PaymentechGatewayPortType.InquiryAsync(InquiryRequest request) {
            return base.Channel.InquiryAsync(request);
        }
        
        public System.Threading.Tasks.Task<InquiryResponse> InquiryAsync(InquiryElement inquiryRequest) {
            InquiryRequest inValue = new InquiryRequest();
            inValue.inquiryRequest = inquiryRequest;
            return ((Jalnotec.PaymentGateway.Orbital.PaymentechGateway.PaymentechGatewayPortType)(this)).InquiryAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<AccountUpdaterResponse> PaymentechGatewayPortType.AccountUpdaterAsync(AccountUpdaterRequest request) {
            return base.Channel.AccountUpdaterAsync(request);
        }
        
        public System.Threading.Tasks.Task<AccountUpdaterResponse> AccountUpdaterAsync(AccountUpdaterElement auRequest) {
            AccountUpdaterRequest inValue = new AccountUpdaterRequest();
            inValue.auRequest = auRequest;
            return ((Jalnotec.PaymentGateway.Orbital.PaymentechGateway.PaymentechGatewayPortType)(this)).AccountUpdaterAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SafetechFraudAnalysisResponse> PaymentechGatewayPortType.SafetechFraudAnalysisAsync(SafetechFraudAnalysisRequest request) {
            return base.Channel.SafetechFraudAnalysisAsync(request);
        }
        
        public System.Threading.Tasks.Task<SafetechFraudAnalysisResponse> SafetechFraudAnalysisAsync(SafetechFraudAnalysisRequestElement safetechFraudAnalysisRequest) {
            SafetechFraudAnalysisRequest inValue = new SafetechFraudAnalysisRequest();
            inValue.safetechFraudAnalysisRequest = safetechFraudAnalysisRequest;
            return ((Jalnotec.PaymentGateway.Orbital.PaymentechGateway.PaymentechGatewayPortType)(this)).SafetechFraudAnalysisAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<EMVHostParametersDownloadResponse> PaymentechGatewayPortType.EMVHostParametersDownloadAsync(EMVHostParametersDownloadRequest request) {
            return base.Channel.EMVHostParametersDownloadAsync(request);
        }
        
        public System.Threading.Tasks.Task<EMVHostParametersDownloadResponse> EMVHostParametersDownloadAsync(EMVParametersRequest emvParametersRequest) {
            EMVHostParametersDownloadRequest inValue = new EMVHostParametersDownloadRequest();
            inValue.emvParametersRequest = emvParametersRequest;
            return ((Jalnotec.PaymentGateway.Orbital.PaymentechGateway.PaymentechGatewayPortType)(this)).EMVHostParametersDownloadAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<TokenServiceResponse> PaymentechGatewayPortType.TokenServiceAsync(TokenServiceRequest1 request) {
            return base.Channel.TokenServiceAsync(request);
        }
        
        public System.Threading.Tasks.Task<TokenServiceResponse> TokenServiceAsync(TokenServiceRequest tokenServiceRequest) {
            TokenServiceRequest1 inValue = new TokenServiceRequest1();
            inValue.tokenServiceRequest = tokenServiceRequest;
            return ((Jalnotec.PaymentGateway.Orbital.PaymentechGateway.PaymentechGatewayPortType)(this)).TokenServiceAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<TransactionStatusResponse> PaymentechGatewayPortType.TransactionStatusAsync(TransactionStatusRequest request) {
            return base.Channel.TransactionStatusAsync(request);
        }
        
        public System.Threading.Tasks.Task<TransactionStatusResponse> TransactionStatusAsync(TransactionStatusElement transactionStatusRequest) {
            TransactionStatusRequest inValue = new TransactionStatusRequest();
            inValue.transactionStatusRequest = transactionStatusRequest;
            return ((Jalnotec.PaymentGateway.Orbital.PaymentechGateway.PaymentechGatewayPortType)(this)).TransactionStatusAsync(inValue);
        }
        
        public virtual System.Threading.Tasks.Task OpenAsync() {
            return System.Threading.Tasks.Task.Factory.FromAsync(((System.ServiceModel.ICommunicationObject)(this)).BeginOpen(null, null), new System.Action<System.IAsyncResult>(((System.ServiceModel.ICommunicationObject)(this)).EndOpen));
        }
        
        public virtual System.Threading.Tasks.Task CloseAsync() {
            return System.Threading.Tasks.Task.Factory.FromAsync(((System.ServiceModel.ICommunicationObject)(this)).BeginClose(null, null), new System.Action<System.IAsyncResult>(((System.ServiceModel.ICommunicationObject)(this)).EndClose));
        }
        
        private static System.ServiceModel.Channels.Binding GetBindingForEndpoint(EndpointConfiguration endpointConfiguration) {
            if ((endpointConfiguration == EndpointConfiguration.PaymentechGateway)) {
                System.ServiceModel.BasicHttpBinding result = new System.ServiceModel.BasicHttpBinding();
                result.MaxBufferSize = int.MaxValue;
                result.ReaderQuotas = System.Xml.XmlDictionaryReaderQuotas.Max;
                result.MaxReceivedMessageSize = 2147483647;
                result.AllowCookies = true;
                result.Security.Mode = System.ServiceModel.BasicHttpSecurityMode.Transport;
                return result;
            }
            if ((endpointConfiguration == EndpointConfiguration.PaymentechGatewayFailover)) {
                System.ServiceModel.BasicHttpBinding result = new System.ServiceModel.BasicHttpBinding();
                result.MaxBufferSize = int.MaxValue;
                result.ReaderQuotas = System.Xml.XmlDictionaryReaderQuotas.Max;
                result.MaxReceivedMessageSize = 2147483647;
                result.AllowCookies = true;
                result.Security.Mode = System.ServiceModel.BasicHttpSecurityMode.Transport;
                return result;
            }
            throw new System.InvalidOperationException(string.Format("Could not find endpoint with name \'{0}\'.", endpointConfiguration));
        }
        
        private static System.ServiceModel.EndpointAddress GetEndpointAddress(EndpointConfiguration endpointConfiguration) {
            if ((endpointConfiguration == EndpointConfiguration.PaymentechGateway)) {
                return new System.ServiceModel.EndpointAddress("https://ws1.chasepaymentech.com/PaymentechGateway");
            }
            if ((endpointConfiguration == EndpointConfiguration.PaymentechGatewayFailover)) {
                return new System.ServiceModel.EndpointAddress("https://ws2.chasepaymentech.com/PaymentechGateway");
            }
            throw new System.InvalidOperationException(string.Format("Could not find endpoint with name \'{0}\'.", endpointConfiguration));
        }
        
        public enum EndpointConfiguration {
            
            PaymentechGateway,
            
            PaymentechGatewayFailover,
        }
    }
}
