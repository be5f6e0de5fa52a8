namespace Jalnotec.WIS.Epicor.Epicor10CashRecService {
    using System.Diagnostics;
    using System.ServiceModel;
    using System.CodeDom.Compiler;
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [MessageContractAttribute(WrapperName="AssignLegalNumberResponse", WrapperNamespace="Erp:BO:CashRec", IsWrapped=true)]
    public class AssignLegalNumberResponse {
        
        [MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=0)]
        public CashRecTableset ds;
        
        [MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=1)]
        public string msgLegalNumber;
        
        public AssignLegalNumberResponse() {
        }
        
        public AssignLegalNumberResponse(CashRecTableset ds, string msgLegalNumber) {
            this.ds = ds;
            this.msgLegalNumber = msgLegalNumber;
        }
    }
}
