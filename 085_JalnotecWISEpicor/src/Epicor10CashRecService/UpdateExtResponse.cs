#pragma warning disable 1591

namespace Jalnotec.WIS.Epicor.Epicor10CashRecService {
    using System.Diagnostics;
    using System.ServiceModel;
    using System.CodeDom.Compiler;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [MessageContractAttribute(WrapperName="UpdateExtResponse", WrapperNamespace="Erp:BO:CashRec", IsWrapped=true)]
    public class UpdateExtResponse {
        
        [MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=0)]
        public BOUpdErrorTableset UpdateExtResult;
        
        [MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=1)]
        public UpdExtCashRecTableset ds;
        
        [MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=2)]
        public bool errorsOccurred;
        
        public UpdateExtResponse() {
        }
        
        public UpdateExtResponse(BOUpdErrorTableset UpdateExtResult, UpdExtCashRecTableset ds, bool errorsOccurred) {
            this.UpdateExtResult = UpdateExtResult;
            this.ds = ds;
            this.errorsOccurred = errorsOccurred;
        }
    }
}
