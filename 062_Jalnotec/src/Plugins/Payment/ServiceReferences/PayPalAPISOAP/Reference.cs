namespace Jalnotec.Plugins.Payment.ServiceReferences.PayPalAPISOAP {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ebay:api:PayPalAPI")]
    public partial class RefundTransactionReq {
        
        private RefundTransactionRequestType refundTransactionRequestField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public RefundTransactionRequestType RefundTransactionRequest {
            get {
                return this.refundTransactionRequestField;
            }
            set {
                this.refundTransactionRequestField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class RefundTransactionRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public RefundTransactionReq RefundTransactionReq;
        
        public RefundTransactionRequest() {
        }
        
        public RefundTransactionRequest(CustomSecurityHeaderType RequesterCredentials, RefundTransactionReq RefundTransactionReq) {
            this.RequesterCredentials = RequesterCredentials;
            this.RefundTransactionReq = RefundTransactionReq;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class RefundTransactionResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="RefundTransactionResponse", Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public RefundTransactionResponseType RefundTransactionResponse1;
        
        public RefundTransactionResponse() {
        }
        
        public RefundTransactionResponse(CustomSecurityHeaderType RequesterCredentials, RefundTransactionResponseType RefundTransactionResponse1) {
            this.RequesterCredentials = RequesterCredentials;
            this.RefundTransactionResponse1 = RefundTransactionResponse1;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ebay:api:PayPalAPI")]
    public partial class InitiateRecoupReq {
        
        private InitiateRecoupRequestType initiateRecoupRequestField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public InitiateRecoupRequestType InitiateRecoupRequest {
            get {
                return this.initiateRecoupRequestField;
            }
            set {
                this.initiateRecoupRequestField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class InitiateRecoupRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public InitiateRecoupReq InitiateRecoupReq;
        
        public InitiateRecoupRequest() {
        }
        
        public InitiateRecoupRequest(CustomSecurityHeaderType RequesterCredentials, InitiateRecoupReq InitiateRecoupReq) {
            this.RequesterCredentials = RequesterCredentials;
            this.InitiateRecoupReq = InitiateRecoupReq;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class InitiateRecoupResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="InitiateRecoupResponse", Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public InitiateRecoupResponseType InitiateRecoupResponse1;
        
        public InitiateRecoupResponse() {
        }
        
        public InitiateRecoupResponse(CustomSecurityHeaderType RequesterCredentials, InitiateRecoupResponseType InitiateRecoupResponse1) {
            this.RequesterCredentials = RequesterCredentials;
            this.InitiateRecoupResponse1 = InitiateRecoupResponse1;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ebay:api:PayPalAPI")]
    public partial class CompleteRecoupReq {
        
        private CompleteRecoupRequestType completeRecoupRequestField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public CompleteRecoupRequestType CompleteRecoupRequest {
            get {
                return this.completeRecoupRequestField;
            }
            set {
                this.completeRecoupRequestField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class CompleteRecoupRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public CompleteRecoupReq CompleteRecoupReq;
        
        public CompleteRecoupRequest() {
        }
        
        public CompleteRecoupRequest(CustomSecurityHeaderType RequesterCredentials, CompleteRecoupReq CompleteRecoupReq) {
            this.RequesterCredentials = RequesterCredentials;
            this.CompleteRecoupReq = CompleteRecoupReq;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class CompleteRecoupResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="CompleteRecoupResponse", Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public CompleteRecoupResponseType CompleteRecoupResponse1;
        
        public CompleteRecoupResponse() {
        }
        
        public CompleteRecoupResponse(CustomSecurityHeaderType RequesterCredentials, CompleteRecoupResponseType CompleteRecoupResponse1) {
            this.RequesterCredentials = RequesterCredentials;
            this.CompleteRecoupResponse1 = CompleteRecoupResponse1;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ebay:api:PayPalAPI")]
    public partial class CancelRecoupReq {
        
        private CancelRecoupRequestType cancelRecoupRequestField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public CancelRecoupRequestType CancelRecoupRequest {
            get {
                return this.cancelRecoupRequestField;
            }
            set {
                this.cancelRecoupRequestField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class CancelRecoupRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public CancelRecoupReq CancelRecoupReq;
        
        public CancelRecoupRequest() {
        }
        
        public CancelRecoupRequest(CustomSecurityHeaderType RequesterCredentials, CancelRecoupReq CancelRecoupReq) {
            this.RequesterCredentials = RequesterCredentials;
            this.CancelRecoupReq = CancelRecoupReq;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class CancelRecoupResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="CancelRecoupResponse", Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public CancelRecoupResponseType CancelRecoupResponse1;
        
        public CancelRecoupResponse() {
        }
        
        public CancelRecoupResponse(CustomSecurityHeaderType RequesterCredentials, CancelRecoupResponseType CancelRecoupResponse1) {
            this.RequesterCredentials = RequesterCredentials;
            this.CancelRecoupResponse1 = CancelRecoupResponse1;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ebay:api:PayPalAPI")]
    public partial class GetTransactionDetailsReq {
        
        private GetTransactionDetailsRequestType getTransactionDetailsRequestField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public GetTransactionDetailsRequestType GetTransactionDetailsRequest {
            get {
                return this.getTransactionDetailsRequestField;
            }
            set {
                this.getTransactionDetailsRequestField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetTransactionDetailsRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public GetTransactionDetailsReq GetTransactionDetailsReq;
        
        public GetTransactionDetailsRequest() {
        }
        
        public GetTransactionDetailsRequest(CustomSecurityHeaderType RequesterCredentials, GetTransactionDetailsReq GetTransactionDetailsReq) {
            this.RequesterCredentials = RequesterCredentials;
            this.GetTransactionDetailsReq = GetTransactionDetailsReq;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetTransactionDetailsResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetTransactionDetailsResponse", Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public GetTransactionDetailsResponseType GetTransactionDetailsResponse1;
        
        public GetTransactionDetailsResponse() {
        }
        
        public GetTransactionDetailsResponse(CustomSecurityHeaderType RequesterCredentials, GetTransactionDetailsResponseType GetTransactionDetailsResponse1) {
            this.RequesterCredentials = RequesterCredentials;
            this.GetTransactionDetailsResponse1 = GetTransactionDetailsResponse1;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ebay:api:PayPalAPI")]
    public partial class BMCreateButtonReq {
        
        private BMCreateButtonRequestType bMCreateButtonRequestField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public BMCreateButtonRequestType BMCreateButtonRequest {
            get {
                return this.bMCreateButtonRequestField;
            }
            set {
                this.bMCreateButtonRequestField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class BMCreateButtonRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public BMCreateButtonReq BMCreateButtonReq;
        
        public BMCreateButtonRequest() {
        }
        
        public BMCreateButtonRequest(CustomSecurityHeaderType RequesterCredentials, BMCreateButtonReq BMCreateButtonReq) {
            this.RequesterCredentials = RequesterCredentials;
            this.BMCreateButtonReq = BMCreateButtonReq;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class BMCreateButtonResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="BMCreateButtonResponse", Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public BMCreateButtonResponseType BMCreateButtonResponse1;
        
        public BMCreateButtonResponse() {
        }
        
        public BMCreateButtonResponse(CustomSecurityHeaderType RequesterCredentials, BMCreateButtonResponseType BMCreateButtonResponse1) {
            this.RequesterCredentials = RequesterCredentials;
            this.BMCreateButtonResponse1 = BMCreateButtonResponse1;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ebay:api:PayPalAPI")]
    public partial class BMUpdateButtonReq {
        
        private BMUpdateButtonRequestType bMUpdateButtonRequestField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public BMUpdateButtonRequestType BMUpdateButtonRequest {
            get {
                return this.bMUpdateButtonRequestField;
            }
            set {
                this.bMUpdateButtonRequestField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class BMUpdateButtonRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public BMUpdateButtonReq BMUpdateButtonReq;
        
        public BMUpdateButtonRequest() {
        }
        
        public BMUpdateButtonRequest(CustomSecurityHeaderType RequesterCredentials, BMUpdateButtonReq BMUpdateButtonReq) {
            this.RequesterCredentials = RequesterCredentials;
            this.BMUpdateButtonReq = BMUpdateButtonReq;
        }
    }
}
