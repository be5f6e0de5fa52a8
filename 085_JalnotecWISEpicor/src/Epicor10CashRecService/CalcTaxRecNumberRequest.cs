namespace Jalnotec.WIS.Epicor.Epicor10CashRecService {
    using System.Diagnostics;
    using System.ServiceModel;
    using System.CodeDom.Compiler;
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [MessageContractAttribute(WrapperName="CalcTaxRecNumber", WrapperNamespace="Erp:BO:CashRec", IsWrapped=true)]
    public class CalcTaxRecNumberRequest {
        
        [MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=0)]
        public string ipGroupID;
        
        [MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=1)]
        public CashRecTableset ds;
        
        public CalcTaxRecNumberRequest() {
        }
        
        public CalcTaxRecNumberRequest(string ipGroupID, CashRecTableset ds) {
            this.ipGroupID = ipGroupID;
            this.ds = ds;
        }
    }
}
