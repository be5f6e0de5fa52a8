#pragma warning disable 1591

namespace Jalnotec.WIS.Epicor.Epicor10CashRecService {
    using System.Diagnostics;
    using System.ServiceModel;
    using System.CodeDom.Compiler;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [MessageContractAttribute(WrapperName="GetNewCashHeadTGLC", WrapperNamespace="Erp:BO:CashRec", IsWrapped=true)]
    public class GetNewCashHeadTGLCRequest {
        
        [MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=0)]
        public CashRecTableset ds;
        
        [MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=1)]
        public string groupID;
        
        [MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=2)]
        public int headNum;
        
        public GetNewCashHeadTGLCRequest() {
        }
        
        public GetNewCashHeadTGLCRequest(CashRecTableset ds, string groupID, int headNum) {
            this.ds = ds;
            this.groupID = groupID;
            this.headNum = headNum;
        }
    }
}
