namespace Jalnotec.WIS.Epicor.Epicor10CashRecService {
    using System.Diagnostics;
    using System.ServiceModel;
    using System.CodeDom.Compiler;
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [MessageContractAttribute(WrapperName="GetByIDTracker", WrapperNamespace="Erp:BO:CashRec", IsWrapped=true)]
    public class GetByIDTrackerRequest {
        
        [MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=0)]
        public string groupID;
        
        [MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=1)]
        public int headNum;
        
        [MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=2)]
        public CashRecTableset ds;
        
        public GetByIDTrackerRequest() {
        }
        
        public GetByIDTrackerRequest(string groupID, int headNum, CashRecTableset ds) {
            this.groupID = groupID;
            this.headNum = headNum;
            this.ds = ds;
        }
    }
}
