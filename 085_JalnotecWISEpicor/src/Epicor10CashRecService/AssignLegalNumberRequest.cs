namespace Jalnotec.WIS.Epicor.Epicor10CashRecService {
    using System.Diagnostics;
    using System.ServiceModel;
    using System.CodeDom.Compiler;
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [MessageContractAttribute(WrapperName="AssignLegalNumber", WrapperNamespace="Erp:BO:CashRec", IsWrapped=true)]
    public class AssignLegalNumberRequest {
        
        [MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=0)]
        public CashRecTableset ds;
        
        [MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=1)]
        public int inHeadNum;
        
        public AssignLegalNumberRequest() {
        }
        
        public AssignLegalNumberRequest(CashRecTableset ds, int inHeadNum) {
            this.ds = ds;
            this.inHeadNum = inHeadNum;
        }
    }
}
