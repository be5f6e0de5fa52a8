#pragma warning disable 1591

namespace Jalnotec.WIS.Epicor.Epicor10CashRecService {
    using System.Diagnostics;
    using System.ServiceModel;
    using System.CodeDom.Compiler;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [MessageContractAttribute(WrapperName="GetRowsResponse", WrapperNamespace="Erp:BO:CashRec", IsWrapped=true)]
    public class GetRowsResponse {
        
        [MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=0)]
        public CashRecTableset GetRowsResult;
        
        [MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=1)]
        public bool morePages;
        
        public GetRowsResponse() {
        }
        
        public GetRowsResponse(CashRecTableset GetRowsResult, bool morePages) {
            this.GetRowsResult = GetRowsResult;
            this.morePages = morePages;
        }
    }
}
