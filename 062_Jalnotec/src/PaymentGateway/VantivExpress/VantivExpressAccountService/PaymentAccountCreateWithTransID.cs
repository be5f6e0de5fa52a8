namespace Jalnotec.PaymentGateway.VantivExpress.VantivExpressAccountService {
    using System.Xml.Serialization;
    using System.ServiceModel;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="PaymentAccountCreateWithTransID", WrapperNamespace="https://services.elementexpress.com", IsWrapped=true)]
    public class PaymentAccountCreateWithTransIDRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.elementexpress.com", Order=0)]
        public Credentials credentials;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.elementexpress.com", Order=1)]
        public Application application;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.elementexpress.com", Order=2)]
        public Transaction transaction;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.elementexpress.com", Order=3)]
        public PaymentAccount paymentAccount;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.elementexpress.com", Order=4)]
        public Address address;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.elementexpress.com", Order=5)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public ExtendedParameters[] extendedParameters;
        
        public PaymentAccountCreateWithTransIDRequest() {
        }
        
        public PaymentAccountCreateWithTransIDRequest(Credentials credentials, Application application, Transaction transaction, PaymentAccount paymentAccount, Address address, ExtendedParameters[] extendedParameters) {
            this.credentials = credentials;
            this.application = application;
            this.transaction = transaction;
            this.paymentAccount = paymentAccount;
            this.address = address;
            this.extendedParameters = extendedParameters;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="PaymentAccountCreateWithTransIDResponse", WrapperNamespace="https://services.elementexpress.com", IsWrapped=true)]
    public class PaymentAccountCreateWithTransIDResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.elementexpress.com", Order=0)]
        public Response response;
        
        public PaymentAccountCreateWithTransIDResponse() {
        }
        
        public PaymentAccountCreateWithTransIDResponse(Response response) {
            this.response = response;
        }
    }
}
