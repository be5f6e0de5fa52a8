namespace Jalnotec.WIS.Epicor.Epicor10CashRecService {
    using System.Diagnostics;
    using System.ServiceModel;
    using System.CodeDom.Compiler;
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [MessageContractAttribute(WrapperName="ChangeBankReceiptExgRate", WrapperNamespace="Erp:BO:CashRec", IsWrapped=true)]
    public class ChangeBankReceiptExgRateRequest {
        
        [MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=0)]
        public decimal exchangeRate;
        
        [MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=1)]
        public CashRecTableset ds;
        
        public ChangeBankReceiptExgRateRequest() {
        }
        
        public ChangeBankReceiptExgRateRequest(decimal exchangeRate, CashRecTableset ds) {
            this.exchangeRate = exchangeRate;
            this.ds = ds;
        }
    }
}
