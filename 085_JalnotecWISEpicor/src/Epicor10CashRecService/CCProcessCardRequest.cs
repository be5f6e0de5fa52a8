namespace Jalnotec.WIS.Epicor.Epicor10CashRecService {
    using System.Diagnostics;
    using System.ServiceModel;
    using System.CodeDom.Compiler;
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [MessageContractAttribute(WrapperName="CCProcessCard", WrapperNamespace="Erp:BO:CashRec", IsWrapped=true)]
    public class CCProcessCardRequest {
        
        [MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=0)]
        public string inTranType;
        
        [MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=1)]
        public CashRecTableset ds;
        
        public CCProcessCardRequest() {
        }
        
        public CCProcessCardRequest(string inTranType, CashRecTableset ds) {
            this.inTranType = inTranType;
            this.ds = ds;
        }
    }
}
