#pragma warning disable 1591

namespace Jalnotec.WIS.Epicor.Epicor10CashRecService {
    using System.Diagnostics;
    using System.ServiceModel;
    using System.CodeDom.Compiler;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [MessageContractAttribute(WrapperName="GetRows", WrapperNamespace="Erp:BO:CashRec", IsWrapped=true)]
    public class GetRowsRequest {
        
        [MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=0)]
        public string whereClauseCashHead;
        
        [MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=1)]
        public string whereClauseCashHeadAttch;
        
        [MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=2)]
        public string whereClauseBankTran;
        
        [MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=3)]
        public string whereClauseBankTranTaxDtl;
        
        [MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=4)]
        public string whereClauseBankTranTGLC;
        
        [MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=5)]
        public string whereClauseDebNote;
        
        [MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=6)]
        public string whereClauseCashDtl;
        
        [MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=7)]
        public string whereClauseCDTaxDtl;
        
        [MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=8)]
        public string whereClauseCashHeadTGLC;
        
        [MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=9)]
        public string whereClauseTaxDtl;
        
        [MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=10)]
        public string whereClauseLegalNumGenOpts;
        
        [MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=11)]
        public int pageSize;
        
        [MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=12)]
        public int absolutePage;
        
        public GetRowsRequest() {
        }
        
        public GetRowsRequest(string whereClauseCashHead, string whereClauseCashHeadAttch, string whereClauseBankTran, string whereClauseBankTranTaxDtl, string whereClauseBankTranTGLC, string whereClauseDebNote, string whereClauseCashDtl, string whereClauseCDTaxDtl, string whereClauseCashHeadTGLC, string whereClauseTaxDtl, string whereClauseLegalNumGenOpts, int pageSize, int absolutePage) {
            this.whereClauseCashHead = whereClauseCashHead;
            this.whereClauseCashHeadAttch = whereClauseCashHeadAttch;
            this.whereClauseBankTran = whereClauseBankTran;
            this.whereClauseBankTranTaxDtl = whereClauseBankTranTaxDtl;
            this.whereClauseBankTranTGLC = whereClauseBankTranTGLC;
            this.whereClauseDebNote = whereClauseDebNote;
            this.whereClauseCashDtl = whereClauseCashDtl;
            this.whereClauseCDTaxDtl = whereClauseCDTaxDtl;
            this.whereClauseCashHeadTGLC = whereClauseCashHeadTGLC;
            this.whereClauseTaxDtl = whereClauseTaxDtl;
            this.whereClauseLegalNumGenOpts = whereClauseLegalNumGenOpts;
            this.pageSize = pageSize;
            this.absolutePage = absolutePage;
        }
    }
}
