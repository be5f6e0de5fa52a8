namespace Jalnotec.PaymentGateway.VantivExpress.VantivExpressTransactionService {
    using System.Diagnostics;
    using System.ServiceModel;
    using System.Xml.Serialization;


    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="GiftCardReversalResponse", WrapperNamespace="https://transaction.elementexpress.com", IsWrapped=true)]
    public class GiftCardReversalResponse {
        
        [MessageBodyMemberAttribute(Namespace="https://transaction.elementexpress.com", Order=0)]
        public Jalnotec.PaymentGateway.VantivExpress.VantivExpressTransactionService.Response response;
        
        public GiftCardReversalResponse() {
        }
        
        public GiftCardReversalResponse(Jalnotec.PaymentGateway.VantivExpress.VantivExpressTransactionService.Response response) {
            this.response = response;
        }
    }
}
