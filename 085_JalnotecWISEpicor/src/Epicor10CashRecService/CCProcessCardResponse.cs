namespace Jalnotec.WIS.Epicor.Epicor10CashRecService {
    using System.Diagnostics;
    using System.ServiceModel;
    using System.CodeDom.Compiler;
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [MessageContractAttribute(WrapperName="CCProcessCardResponse", WrapperNamespace="Erp:BO:CashRec", IsWrapped=true)]
    public class CCProcessCardResponse {
        
        [MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=0)]
        public string opMessage;
        
        [MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=1)]
        public CashRecTableset ds;
        
        public CCProcessCardResponse() {
        }
        
        public CCProcessCardResponse(string opMessage, CashRecTableset ds) {
            this.opMessage = opMessage;
            this.ds = ds;
        }
    }
}
