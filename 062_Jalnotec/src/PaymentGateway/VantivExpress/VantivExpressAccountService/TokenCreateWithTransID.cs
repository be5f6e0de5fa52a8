namespace Jalnotec.PaymentGateway.VantivExpress.VantivExpressAccountService {
    using System.Xml.Serialization;
    using System.ServiceModel;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="TokenCreateWithTransID", WrapperNamespace="https://services.elementexpress.com", IsWrapped=true)]
    public class TokenCreateWithTransIDRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.elementexpress.com", Order=0)]
        public Credentials credentials;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.elementexpress.com", Order=1)]
        public Application application;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.elementexpress.com", Order=2)]
        public Terminal terminal;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.elementexpress.com", Order=3)]
        public Transaction transaction;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.elementexpress.com", Order=4)]
        public Token token;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.elementexpress.com", Order=5)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public ExtendedParameters[] extendedParameters;
        
        public TokenCreateWithTransIDRequest() {
        }
        
        public TokenCreateWithTransIDRequest(Credentials credentials, Application application, Terminal terminal, Transaction transaction, Token token, ExtendedParameters[] extendedParameters) {
            this.credentials = credentials;
            this.application = application;
            this.terminal = terminal;
            this.transaction = transaction;
            this.token = token;
            this.extendedParameters = extendedParameters;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="TokenCreateWithTransIDResponse", WrapperNamespace="https://services.elementexpress.com", IsWrapped=true)]
    public class TokenCreateWithTransIDResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.elementexpress.com", Order=0)]
        public TokenCreateResponse response;
        
        public TokenCreateWithTransIDResponse() {
        }
        
        public TokenCreateWithTransIDResponse(TokenCreateResponse response) {
            this.response = response;
        }
    }
}
