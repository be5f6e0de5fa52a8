namespace Jalnotec.PaymentGateway.VantivExpress.VantivExpressTransactionService {
    using System.Diagnostics;
    using System.ServiceModel;
    using System.Xml.Serialization;


    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="GiftCardBalanceTransfer", WrapperNamespace="https://transaction.elementexpress.com", IsWrapped=true)]
    public class GiftCardBalanceTransferRequest {
        
        [MessageBodyMemberAttribute(Namespace="https://transaction.elementexpress.com", Order=0)]
        public Jalnotec.PaymentGateway.VantivExpress.VantivExpressTransactionService.Credentials credentials;
        
        [MessageBodyMemberAttribute(Namespace="https://transaction.elementexpress.com", Order=1)]
        public Jalnotec.PaymentGateway.VantivExpress.VantivExpressTransactionService.Application application;
        
        [MessageBodyMemberAttribute(Namespace="https://transaction.elementexpress.com", Order=2)]
        public Jalnotec.PaymentGateway.VantivExpress.VantivExpressTransactionService.Terminal terminal;
        
        [MessageBodyMemberAttribute(Namespace="https://transaction.elementexpress.com", Order=3)]
        public Jalnotec.PaymentGateway.VantivExpress.VantivExpressTransactionService.Card card;
        
        [MessageBodyMemberAttribute(Namespace="https://transaction.elementexpress.com", Order=4)]
        public Jalnotec.PaymentGateway.VantivExpress.VantivExpressTransactionService.Transaction transaction;
        
        [MessageBodyMemberAttribute(Namespace="https://transaction.elementexpress.com", Order=5)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public Jalnotec.PaymentGateway.VantivExpress.VantivExpressTransactionService.ExtendedParameters[] extendedParameters;
        
        public GiftCardBalanceTransferRequest() {
        }
        
        public GiftCardBalanceTransferRequest(Jalnotec.PaymentGateway.VantivExpress.VantivExpressTransactionService.Credentials credentials, Jalnotec.PaymentGateway.VantivExpress.VantivExpressTransactionService.Application application, Jalnotec.PaymentGateway.VantivExpress.VantivExpressTransactionService.Terminal terminal, Jalnotec.PaymentGateway.VantivExpress.VantivExpressTransactionService.Card card, Jalnotec.PaymentGateway.VantivExpress.VantivExpressTransactionService.Transaction transaction, Jalnotec.PaymentGateway.VantivExpress.VantivExpressTransactionService.ExtendedParameters[] extendedParameters) {
            this.credentials = credentials;
            this.application = application;
            this.terminal = terminal;
            this.card = card;
            this.transaction = transaction;
            this.extendedParameters = extendedParameters;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="GiftCardBalanceTransferResponse", WrapperNamespace="https://transaction.elementexpress.com", IsWrapped=true)]
    public class GiftCardBalanceTransferResponse {
        
        [MessageBodyMemberAttribute(Namespace="https://transaction.elementexpress.com", Order=0)]
        public Jalnotec.PaymentGateway.VantivExpress.VantivExpressTransactionService.Response response;
        
        public GiftCardBalanceTransferResponse() {
        }
        
        public GiftCardBalanceTransferResponse(Jalnotec.PaymentGateway.VantivExpress.VantivExpressTransactionService.Response response) {
            this.response = response;
        }
    }
}
