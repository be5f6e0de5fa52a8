#pragma warning disable 1591

namespace IXVIRO.PayPal.processor_ixviro_paypal.ExpressCheckout.PayPalAPIInterfaceService {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public partial class EnterBoardingResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="EnterBoardingResponse", Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public EnterBoardingResponseType EnterBoardingResponse1;
        
        public EnterBoardingResponse() {
        }
        
        public EnterBoardingResponse(CustomSecurityHeaderType RequesterCredentials, EnterBoardingResponseType EnterBoardingResponse1) {
            this.RequesterCredentials = RequesterCredentials;
            this.EnterBoardingResponse1 = EnterBoardingResponse1;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ebay:api:PayPalAPI")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class GetBoardingDetailsReq {
        private GetBoardingDetailsRequestType getBoardingDetailsRequestField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public GetBoardingDetailsRequestType GetBoardingDetailsRequest {
            get {
                return this.getBoardingDetailsRequestField;
            }
            set {
                this.getBoardingDetailsRequestField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public partial class GetBoardingDetailsRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public GetBoardingDetailsReq GetBoardingDetailsReq;
        
        public GetBoardingDetailsRequest() {
        }
        
        public GetBoardingDetailsRequest(CustomSecurityHeaderType RequesterCredentials, GetBoardingDetailsReq GetBoardingDetailsReq) {
            this.RequesterCredentials = RequesterCredentials;
            this.GetBoardingDetailsReq = GetBoardingDetailsReq;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public partial class GetBoardingDetailsResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetBoardingDetailsResponse", Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public GetBoardingDetailsResponseType GetBoardingDetailsResponse1;
        
        public GetBoardingDetailsResponse() {
        }
        
        public GetBoardingDetailsResponse(CustomSecurityHeaderType RequesterCredentials, GetBoardingDetailsResponseType GetBoardingDetailsResponse1) {
            this.RequesterCredentials = RequesterCredentials;
            this.GetBoardingDetailsResponse1 = GetBoardingDetailsResponse1;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ebay:api:PayPalAPI")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class CreateMobilePaymentReq {
        private CreateMobilePaymentRequestType createMobilePaymentRequestField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public CreateMobilePaymentRequestType CreateMobilePaymentRequest {
            get {
                return this.createMobilePaymentRequestField;
            }
            set {
                this.createMobilePaymentRequestField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public partial class CreateMobilePaymentRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public CreateMobilePaymentReq CreateMobilePaymentReq;
        
        public CreateMobilePaymentRequest() {
        }
        
        public CreateMobilePaymentRequest(CustomSecurityHeaderType RequesterCredentials, CreateMobilePaymentReq CreateMobilePaymentReq) {
            this.RequesterCredentials = RequesterCredentials;
            this.CreateMobilePaymentReq = CreateMobilePaymentReq;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public partial class CreateMobilePaymentResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="CreateMobilePaymentResponse", Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public CreateMobilePaymentResponseType CreateMobilePaymentResponse1;
        
        public CreateMobilePaymentResponse() {
        }
        
        public CreateMobilePaymentResponse(CustomSecurityHeaderType RequesterCredentials, CreateMobilePaymentResponseType CreateMobilePaymentResponse1) {
            this.RequesterCredentials = RequesterCredentials;
            this.CreateMobilePaymentResponse1 = CreateMobilePaymentResponse1;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ebay:api:PayPalAPI")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class GetMobileStatusReq {
        private GetMobileStatusRequestType getMobileStatusRequestField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public GetMobileStatusRequestType GetMobileStatusRequest {
            get {
                return this.getMobileStatusRequestField;
            }
            set {
                this.getMobileStatusRequestField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public partial class GetMobileStatusRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public GetMobileStatusReq GetMobileStatusReq;
        
        public GetMobileStatusRequest() {
        }
        
        public GetMobileStatusRequest(CustomSecurityHeaderType RequesterCredentials, GetMobileStatusReq GetMobileStatusReq) {
            this.RequesterCredentials = RequesterCredentials;
            this.GetMobileStatusReq = GetMobileStatusReq;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public partial class GetMobileStatusResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetMobileStatusResponse", Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public GetMobileStatusResponseType GetMobileStatusResponse1;
        
        public GetMobileStatusResponse() {
        }
        
        public GetMobileStatusResponse(CustomSecurityHeaderType RequesterCredentials, GetMobileStatusResponseType GetMobileStatusResponse1) {
            this.RequesterCredentials = RequesterCredentials;
            this.GetMobileStatusResponse1 = GetMobileStatusResponse1;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ebay:api:PayPalAPI")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class SetMobileCheckoutReq {
        private SetMobileCheckoutRequestType setMobileCheckoutRequestField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public SetMobileCheckoutRequestType SetMobileCheckoutRequest {
            get {
                return this.setMobileCheckoutRequestField;
            }
            set {
                this.setMobileCheckoutRequestField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public partial class SetMobileCheckoutRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public SetMobileCheckoutReq SetMobileCheckoutReq;
        
        public SetMobileCheckoutRequest() {
        }
        
        public SetMobileCheckoutRequest(CustomSecurityHeaderType RequesterCredentials, SetMobileCheckoutReq SetMobileCheckoutReq) {
            this.RequesterCredentials = RequesterCredentials;
            this.SetMobileCheckoutReq = SetMobileCheckoutReq;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public partial class SetMobileCheckoutResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SetMobileCheckoutResponse", Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public SetMobileCheckoutResponseType SetMobileCheckoutResponse1;
        
        public SetMobileCheckoutResponse() {
        }
        
        public SetMobileCheckoutResponse(CustomSecurityHeaderType RequesterCredentials, SetMobileCheckoutResponseType SetMobileCheckoutResponse1) {
            this.RequesterCredentials = RequesterCredentials;
            this.SetMobileCheckoutResponse1 = SetMobileCheckoutResponse1;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ebay:api:PayPalAPI")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class DoMobileCheckoutPaymentReq {
        private DoMobileCheckoutPaymentRequestType doMobileCheckoutPaymentRequestField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public DoMobileCheckoutPaymentRequestType DoMobileCheckoutPaymentRequest {
            get {
                return this.doMobileCheckoutPaymentRequestField;
            }
            set {
                this.doMobileCheckoutPaymentRequestField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public partial class DoMobileCheckoutPaymentRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public DoMobileCheckoutPaymentReq DoMobileCheckoutPaymentReq;
        
        public DoMobileCheckoutPaymentRequest() {
        }
        
        public DoMobileCheckoutPaymentRequest(CustomSecurityHeaderType RequesterCredentials, DoMobileCheckoutPaymentReq DoMobileCheckoutPaymentReq) {
            this.RequesterCredentials = RequesterCredentials;
            this.DoMobileCheckoutPaymentReq = DoMobileCheckoutPaymentReq;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public partial class DoMobileCheckoutPaymentResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="DoMobileCheckoutPaymentResponse", Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public DoMobileCheckoutPaymentResponseType DoMobileCheckoutPaymentResponse1;
        
        public DoMobileCheckoutPaymentResponse() {
        }
        
        public DoMobileCheckoutPaymentResponse(CustomSecurityHeaderType RequesterCredentials, DoMobileCheckoutPaymentResponseType DoMobileCheckoutPaymentResponse1) {
            this.RequesterCredentials = RequesterCredentials;
            this.DoMobileCheckoutPaymentResponse1 = DoMobileCheckoutPaymentResponse1;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ebay:api:PayPalAPI")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class GetBalanceReq {
        private GetBalanceRequestType getBalanceRequestField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public GetBalanceRequestType GetBalanceRequest {
            get {
                return this.getBalanceRequestField;
            }
            set {
                this.getBalanceRequestField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public partial class GetBalanceRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public GetBalanceReq GetBalanceReq;
        
        public GetBalanceRequest() {
        }
        
        public GetBalanceRequest(CustomSecurityHeaderType RequesterCredentials, GetBalanceReq GetBalanceReq) {
            this.RequesterCredentials = RequesterCredentials;
            this.GetBalanceReq = GetBalanceReq;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public partial class GetBalanceResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetBalanceResponse", Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public GetBalanceResponseType GetBalanceResponse1;
        
        public GetBalanceResponse() {
        }
        
        public GetBalanceResponse(CustomSecurityHeaderType RequesterCredentials, GetBalanceResponseType GetBalanceResponse1) {
            this.RequesterCredentials = RequesterCredentials;
            this.GetBalanceResponse1 = GetBalanceResponse1;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ebay:api:PayPalAPI")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class GetPalDetailsReq {
        private GetPalDetailsRequestType getPalDetailsRequestField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public GetPalDetailsRequestType GetPalDetailsRequest {
            get {
                return this.getPalDetailsRequestField;
            }
            set {
                this.getPalDetailsRequestField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public partial class GetPalDetailsRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public GetPalDetailsReq GetPalDetailsReq;
        
        public GetPalDetailsRequest() {
        }
        
        public GetPalDetailsRequest(CustomSecurityHeaderType RequesterCredentials, GetPalDetailsReq GetPalDetailsReq) {
            this.RequesterCredentials = RequesterCredentials;
            this.GetPalDetailsReq = GetPalDetailsReq;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public partial class GetPalDetailsResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetPalDetailsResponse", Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public GetPalDetailsResponseType GetPalDetailsResponse1;
        
        public GetPalDetailsResponse() {
        }
        
        public GetPalDetailsResponse(CustomSecurityHeaderType RequesterCredentials, GetPalDetailsResponseType GetPalDetailsResponse1) {
            this.RequesterCredentials = RequesterCredentials;
            this.GetPalDetailsResponse1 = GetPalDetailsResponse1;
        }
    }
}

#pragma warning restore 1591
