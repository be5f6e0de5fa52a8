namespace Jalnotec.WIS.Epicor.Epicor10CashRecService {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetNewCashDtl", WrapperNamespace="Erp:BO:CashRec", IsWrapped=true)]
    public partial class GetNewCashDtlRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=0)]
        public Jalnotec.WIS.Epicor.Epicor10CashRecService.CashRecTableset ds;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=1)]
        public string groupID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=2)]
        public int headNum;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=3)]
        public int invoiceNum;
        
        public GetNewCashDtlRequest() {
        }
        
        public GetNewCashDtlRequest(Jalnotec.WIS.Epicor.Epicor10CashRecService.CashRecTableset ds, string groupID, int headNum, int invoiceNum) {
            this.ds = ds;
            this.groupID = groupID;
            this.headNum = headNum;
            this.invoiceNum = invoiceNum;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetNewCDTaxDtl", WrapperNamespace="Erp:BO:CashRec", IsWrapped=true)]
    public partial class GetNewCDTaxDtlRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=0)]
        public Jalnotec.WIS.Epicor.Epicor10CashRecService.CashRecTableset ds;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=1)]
        public string sourceModule;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=2)]
        public int headNum;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=3)]
        public int apTranNo;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=4)]
        public int invoiceNum;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=5)]
        public int invoiceRef;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=6)]
        public string bankAcctID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=7)]
        public int tranNum;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=8)]
        public bool voided;
        
        public GetNewCDTaxDtlRequest() {
        }
        
        public GetNewCDTaxDtlRequest(Jalnotec.WIS.Epicor.Epicor10CashRecService.CashRecTableset ds, string sourceModule, int headNum, int apTranNo, int invoiceNum, int invoiceRef, string bankAcctID, int tranNum, bool voided) {
            this.ds = ds;
            this.sourceModule = sourceModule;
            this.headNum = headNum;
            this.apTranNo = apTranNo;
            this.invoiceNum = invoiceNum;
            this.invoiceRef = invoiceRef;
            this.bankAcctID = bankAcctID;
            this.tranNum = tranNum;
            this.voided = voided;
        }
    }
}
