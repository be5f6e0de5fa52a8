namespace Jalnotec.WIS.Epicor.Epicor10CashRecService {
    using System.Diagnostics;
    using System.ServiceModel;
    using System.CodeDom.Compiler;
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [MessageContractAttribute(WrapperName="ChangeCreditExp", WrapperNamespace="Erp:BO:CashRec", IsWrapped=true)]
    public class ChangeCreditExpRequest {
        
        [MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=0)]
        public int ipExpMonth;
        
        [MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=1)]
        public int ipExpYear;
        
        [MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=2)]
        public CashRecTableset ds;
        
        public ChangeCreditExpRequest() {
        }
        
        public ChangeCreditExpRequest(int ipExpMonth, int ipExpYear, CashRecTableset ds) {
            this.ipExpMonth = ipExpMonth;
            this.ipExpYear = ipExpYear;
            this.ds = ds;
        }
    }
}
