namespace Jalnotec.PaymentGateway.VantivExpress.VantivExpressAccountService {
    using System.Xml.Serialization;
    using System.ServiceModel;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="PaymentAccountUpdate", WrapperNamespace="https://services.elementexpress.com", IsWrapped=true)]
    public class PaymentAccountUpdateRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.elementexpress.com", Order=0)]
        public Credentials credentials;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.elementexpress.com", Order=1)]
        public Application application;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.elementexpress.com", Order=2)]
        public PaymentAccount paymentAccount;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.elementexpress.com", Order=3)]
        public Card card;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.elementexpress.com", Order=4)]
        public DemandDepositAccount demandDepositAccount;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.elementexpress.com", Order=5)]
        public Address address;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.elementexpress.com", Order=6)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public ExtendedParameters[] extendedParameters;
        
        public PaymentAccountUpdateRequest() {
        }
        
        public PaymentAccountUpdateRequest(Credentials credentials, Application application, PaymentAccount paymentAccount, Card card, DemandDepositAccount demandDepositAccount, Address address, ExtendedParameters[] extendedParameters) {
            this.credentials = credentials;
            this.application = application;
            this.paymentAccount = paymentAccount;
            this.card = card;
            this.demandDepositAccount = demandDepositAccount;
            this.address = address;
            this.extendedParameters = extendedParameters;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="PaymentAccountUpdateResponse", WrapperNamespace="https://services.elementexpress.com", IsWrapped=true)]
    public class PaymentAccountUpdateResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://services.elementexpress.com", Order=0)]
        public Response response;
        
        public PaymentAccountUpdateResponse() {
        }
        
        public PaymentAccountUpdateResponse(Response response) {
            this.response = response;
        }
    }
}
