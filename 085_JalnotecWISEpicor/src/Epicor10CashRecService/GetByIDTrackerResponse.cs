namespace Jalnotec.WIS.Epicor.Epicor10CashRecService {
    using System.Diagnostics;
    using System.ServiceModel;
    using System.CodeDom.Compiler;
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [MessageContractAttribute(WrapperName="GetByIDTrackerResponse", WrapperNamespace="Erp:BO:CashRec", IsWrapped=true)]
    public class GetByIDTrackerResponse {
        
        [MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=0)]
        public CashRecTableset GetByIDTrackerResult;
        
        [MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=1)]
        public CashRecTableset ds;
        
        public GetByIDTrackerResponse() {
        }
        
        public GetByIDTrackerResponse(CashRecTableset GetByIDTrackerResult, CashRecTableset ds) {
            this.GetByIDTrackerResult = GetByIDTrackerResult;
            this.ds = ds;
        }
    }
}
