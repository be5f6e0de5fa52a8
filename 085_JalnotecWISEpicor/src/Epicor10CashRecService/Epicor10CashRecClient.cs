namespace Jalnotec.WIS.Epicor.Epicor10CashRecService {
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="MassGenerateCashDtlResponse", WrapperNamespace="Erp:BO:CashRec", IsWrapped=true)]
    public partial class MassGenerateCashDtlResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=0)]
        public Jalnotec.WIS.Epicor.Epicor10CashRecService.CashRecTableset MassGenerateCashDtlResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=1)]
        public Jalnotec.WIS.Epicor.Epicor10CashRecService.ARInvSelTableset ds;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=2)]
        public string massGenErrorMsg;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=3)]
        public decimal opTotalCashReceived;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=4)]
        public decimal opTotalApplied;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=5)]
        public decimal opUnappliedBalance;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=6)]
        public decimal opTotalMisc;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=7)]
        public decimal opTotalDiscount;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=8)]
        public decimal opTotalDeposit;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=9)]
        public decimal opTotalARAmount;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=10)]
        public decimal opTotalWithhold;
        
        public MassGenerateCashDtlResponse() {
        }
        
        public MassGenerateCashDtlResponse(Jalnotec.WIS.Epicor.Epicor10CashRecService.CashRecTableset MassGenerateCashDtlResult, Jalnotec.WIS.Epicor.Epicor10CashRecService.ARInvSelTableset ds, string massGenErrorMsg, decimal opTotalCashReceived, decimal opTotalApplied, decimal opUnappliedBalance, decimal opTotalMisc, decimal opTotalDiscount, decimal opTotalDeposit, decimal opTotalARAmount, decimal opTotalWithhold) {
            this.MassGenerateCashDtlResult = MassGenerateCashDtlResult;
            this.ds = ds;
            this.massGenErrorMsg = massGenErrorMsg;
            this.opTotalCashReceived = opTotalCashReceived;
            this.opTotalApplied = opTotalApplied;
            this.opUnappliedBalance = opUnappliedBalance;
            this.opTotalMisc = opTotalMisc;
            this.opTotalDiscount = opTotalDiscount;
            this.opTotalDeposit = opTotalDeposit;
            this.opTotalARAmount = opTotalARAmount;
            this.opTotalWithhold = opTotalWithhold;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="OnChangeBankFeeID", WrapperNamespace="Erp:BO:CashRec", IsWrapped=true)]
    public partial class OnChangeBankFeeIDRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=0)]
        public string pcBankFeeID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=1)]
        public Jalnotec.WIS.Epicor.Epicor10CashRecService.CashRecTableset ds;
        
        public OnChangeBankFeeIDRequest() {
        }
        
        public OnChangeBankFeeIDRequest(string pcBankFeeID, Jalnotec.WIS.Epicor.Epicor10CashRecService.CashRecTableset ds) {
            this.pcBankFeeID = pcBankFeeID;
            this.ds = ds;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="OnChangeTranDocTypeID", WrapperNamespace="Erp:BO:CashRec", IsWrapped=true)]
    public partial class OnChangeTranDocTypeIDRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=0)]
        public string ipTranDocTypeID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=1)]
        public Jalnotec.WIS.Epicor.Epicor10CashRecService.CashRecTableset ds;
        
        public OnChangeTranDocTypeIDRequest() {
        }
        
        public OnChangeTranDocTypeIDRequest(string ipTranDocTypeID, Jalnotec.WIS.Epicor.Epicor10CashRecService.CashRecTableset ds) {
            this.ipTranDocTypeID = ipTranDocTypeID;
            this.ds = ds;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SetReadyToCalc", WrapperNamespace="Erp:BO:CashRec", IsWrapped=true)]
    public partial class SetReadyToCalcRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=0)]
        public string ipGroupID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=1)]
        public int ipHeadNum;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=2)]
        public int ipInvoiceNum;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=3)]
        public int ipInvoiceRef;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=4)]
        public string ipBankAcctID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=5)]
        public int ipTranNum;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=6)]
        public bool ipVoided;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=7)]
        public bool ipCalcAll;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=8)]
        public Jalnotec.WIS.Epicor.Epicor10CashRecService.CashRecTableset ds;
        
        public SetReadyToCalcRequest() {
        }
        
        public SetReadyToCalcRequest(string ipGroupID, int ipHeadNum, int ipInvoiceNum, int ipInvoiceRef, string ipBankAcctID, int ipTranNum, bool ipVoided, bool ipCalcAll, Jalnotec.WIS.Epicor.Epicor10CashRecService.CashRecTableset ds) {
            this.ipGroupID = ipGroupID;
            this.ipHeadNum = ipHeadNum;
            this.ipInvoiceNum = ipInvoiceNum;
            this.ipInvoiceRef = ipInvoiceRef;
            this.ipBankAcctID = ipBankAcctID;
            this.ipTranNum = ipTranNum;
            this.ipVoided = ipVoided;
            this.ipCalcAll = ipCalcAll;
            this.ds = ds;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UpdateMaster", WrapperNamespace="Erp:BO:CashRec", IsWrapped=true)]
    public partial class UpdateMasterRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=0)]
        public Jalnotec.WIS.Epicor.Epicor10CashRecService.CashRecTableset ds;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=1)]
        public string ipGroupID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=2)]
        public string ipTableName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=3)]
        public bool updGroupTotals;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=4)]
        public bool ipIgnoreValidation;
        
        public UpdateMasterRequest() {
        }
        
        public UpdateMasterRequest(Jalnotec.WIS.Epicor.Epicor10CashRecService.CashRecTableset ds, string ipGroupID, string ipTableName, bool updGroupTotals, bool ipIgnoreValidation) {
            this.ds = ds;
            this.ipGroupID = ipGroupID;
            this.ipTableName = ipTableName;
            this.updGroupTotals = updGroupTotals;
            this.ipIgnoreValidation = ipIgnoreValidation;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UpdateMasterResponse", WrapperNamespace="Erp:BO:CashRec", IsWrapped=true)]
    public partial class UpdateMasterResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=0)]
        public Jalnotec.WIS.Epicor.Epicor10CashRecService.CashRecTableset ds;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=1)]
        public decimal opTotalCashReceived;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=2)]
        public decimal opTotalApplied;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=3)]
        public decimal opUnappliedBalance;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=4)]
        public decimal opTotalMisc;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=5)]
        public decimal opTotalDiscount;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=6)]
        public decimal opTotalDeposit;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=7)]
        public decimal opTotalARAmount;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=8)]
        public decimal opTotalWithhold;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=9)]
        public bool opUpdateRan;
        
        public UpdateMasterResponse() {
        }
        
        public UpdateMasterResponse(Jalnotec.WIS.Epicor.Epicor10CashRecService.CashRecTableset ds, decimal opTotalCashReceived, decimal opTotalApplied, decimal opUnappliedBalance, decimal opTotalMisc, decimal opTotalDiscount, decimal opTotalDeposit, decimal opTotalARAmount, decimal opTotalWithhold, bool opUpdateRan) {
            this.ds = ds;
            this.opTotalCashReceived = opTotalCashReceived;
            this.opTotalApplied = opTotalApplied;
            this.opUnappliedBalance = opUnappliedBalance;
            this.opTotalMisc = opTotalMisc;
            this.opTotalDiscount = opTotalDiscount;
            this.opTotalDeposit = opTotalDeposit;
            this.opTotalARAmount = opTotalARAmount;
            this.opTotalWithhold = opTotalWithhold;
            this.opUpdateRan = opUpdateRan;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ValidatePrintEditList", WrapperNamespace="Erp:BO:CashRec", IsWrapped=true)]
    public partial class ValidatePrintEditListRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=0)]
        public string ipGroupID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=1)]
        public int ipHeadNum;
        
        public ValidatePrintEditListRequest() {
        }
        
        public ValidatePrintEditListRequest(string ipGroupID, int ipHeadNum) {
            this.ipGroupID = ipGroupID;
            this.ipHeadNum = ipHeadNum;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ValidatePrintEditListResponse", WrapperNamespace="Erp:BO:CashRec", IsWrapped=true)]
    public partial class ValidatePrintEditListResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=0)]
        public string opWarningReceipt;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=1)]
        public string opWarningWithhold;
        
        public ValidatePrintEditListResponse() {
        }
        
        public ValidatePrintEditListResponse(string opWarningReceipt, string opWarningWithhold) {
            this.opWarningReceipt = opWarningReceipt;
            this.opWarningWithhold = opWarningWithhold;
        }
    }
}
