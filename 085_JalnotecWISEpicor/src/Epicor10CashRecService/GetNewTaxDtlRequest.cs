#pragma warning disable 1591

namespace Jalnotec.WIS.Epicor.Epicor10CashRecService {
    using System.Diagnostics;
    using System.ServiceModel;
    using System.CodeDom.Compiler;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [MessageContractAttribute(WrapperName="GetNewTaxDtl", WrapperNamespace="Erp:BO:CashRec", IsWrapped=true)]
    public class GetNewTaxDtlRequest {
        
        [MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=0)]
        public CashRecTableset ds;
        
        [MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=1)]
        public string sourceModule;
        
        [MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=2)]
        public int headNum;
        
        [MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=3)]
        public int apTranNo;
        
        [MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=4)]
        public int invoiceNum;
        
        [MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=5)]
        public int invoiceRef;
        
        [MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=6)]
        public string bankAcctID;
        
        [MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=7)]
        public int tranNum;
        
        [MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=8)]
        public bool voided;
        
        [MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=9)]
        public string taxCode;
        
        [MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=10)]
        public string rateCode;
        
        public GetNewTaxDtlRequest() {
        }
        
        public GetNewTaxDtlRequest(CashRecTableset ds, string sourceModule, int headNum, int apTranNo, int invoiceNum, int invoiceRef, string bankAcctID, int tranNum, bool voided, string taxCode, string rateCode) {
            this.ds = ds;
            this.sourceModule = sourceModule;
            this.headNum = headNum;
            this.apTranNo = apTranNo;
            this.invoiceNum = invoiceNum;
            this.invoiceRef = invoiceRef;
            this.bankAcctID = bankAcctID;
            this.tranNum = tranNum;
            this.voided = voided;
            this.taxCode = taxCode;
            this.rateCode = rateCode;
        }
    }
}
