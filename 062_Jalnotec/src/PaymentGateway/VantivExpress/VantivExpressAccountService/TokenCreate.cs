namespace Jalnotec.PaymentGateway.VantivExpress.VantivExpressAccountService {
    using System.Xml.Serialization;
    using System.ServiceModel;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="TokenCreate", WrapperNamespace="https://services.elementexpress.com", IsWrapped=true)]
    public class TokenCreateRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.elementexpress.com", Order=0)]
        public Credentials credentials;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.elementexpress.com", Order=1)]
        public Application application;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.elementexpress.com", Order=2)]
        public Terminal terminal;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.elementexpress.com", Order=3)]
        public Card card;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.elementexpress.com", Order=4)]
        public Token token;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.elementexpress.com", Order=5)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public ExtendedParameters[] extendedParameters;
        
        public TokenCreateRequest() {
        }
        
        public TokenCreateRequest(Credentials credentials, Application application, Terminal terminal, Card card, Token token, ExtendedParameters[] extendedParameters) {
            this.credentials = credentials;
            this.application = application;
            this.terminal = terminal;
            this.card = card;
            this.token = token;
            this.extendedParameters = extendedParameters;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="TokenCreateResponse", WrapperNamespace="https://services.elementexpress.com", IsWrapped=true)]
    public class TokenCreateResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.elementexpress.com", Order=0)]
        public TokenCreateResponse response;
        
        public TokenCreateResponse1() {
        }
        
        public TokenCreateResponse1(TokenCreateResponse response) {
            this.response = response;
        }
    }
}
