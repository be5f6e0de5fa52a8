namespace Jalnotec.PaymentGateway.VantivExpress.VantivExpressTransactionService {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="AccountTokenCreate", WrapperNamespace="https://transaction.elementexpress.com", IsWrapped=true)]
    public class AccountTokenCreateRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://transaction.elementexpress.com", Order=0)]
        public Credentials credentials;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://transaction.elementexpress.com", Order=1)]
        public Application application;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://transaction.elementexpress.com", Order=2)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public ExtendedParameters[] extendedParameters;
        
        public AccountTokenCreateRequest() {
        }

        public AccountTokenCreateRequest(Credentials credentials, Application application, ExtendedParameters[] extendedParameters) {
            this.credentials = credentials;
            this.application = application;
            this.extendedParameters = extendedParameters;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="AccountTokenCreateResponse", WrapperNamespace="https://transaction.elementexpress.com", IsWrapped=true)]
    public class AccountTokenCreateResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://transaction.elementexpress.com", Order=0)]
        public Response response;
        
        public AccountTokenCreateResponse() {
        }
        
        public AccountTokenCreateResponse(Response response) {
            this.response = response;
        }
    }
}
