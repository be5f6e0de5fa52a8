namespace Jalnotec.WIS.Epicor.Epicor10CashRecService {
    using System.Diagnostics;
    using System.ServiceModel;
    using System.CodeDom.Compiler;
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [MessageContractAttribute(WrapperName="CCLoadTranData", WrapperNamespace="Erp:BO:CashRec", IsWrapped=true)]
    public class CCLoadTranDataRequest {
        
        [MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=0)]
        public CashRecTableset ds;
        
        [MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=1)]
        public System.Nullable<System.DateTime> inTranDate;
        
        [MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=2)]
        public int inTranTime;
        
        [MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=3)]
        public int inTranNum;
        
        public CCLoadTranDataRequest() {
        }
        
        public CCLoadTranDataRequest(CashRecTableset ds, System.Nullable<System.DateTime> inTranDate, int inTranTime, int inTranNum) {
            this.ds = ds;
            this.inTranDate = inTranDate;
            this.inTranTime = inTranTime;
            this.inTranNum = inTranNum;
        }
    }
}
