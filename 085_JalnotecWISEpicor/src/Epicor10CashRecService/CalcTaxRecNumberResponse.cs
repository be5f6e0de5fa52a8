namespace Jalnotec.WIS.Epicor.Epicor10CashRecService {
    using System.Diagnostics;
    using System.ServiceModel;
    using System.CodeDom.Compiler;
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [MessageContractAttribute(WrapperName="CalcTaxRecNumberResponse", WrapperNamespace="Erp:BO:CashRec", IsWrapped=true)]
    public class CalcTaxRecNumberResponse {
        
        [MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=0)]
        public string opLegalNumMsg;
        
        [MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=1)]
        public CashRecTableset ds;
        
        public CalcTaxRecNumberResponse() {
        }
        
        public CalcTaxRecNumberResponse(string opLegalNumMsg, CashRecTableset ds) {
            this.opLegalNumMsg = opLegalNumMsg;
            this.ds = ds;
        }
    }
}
