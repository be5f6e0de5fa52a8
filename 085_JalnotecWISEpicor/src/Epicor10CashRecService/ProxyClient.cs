namespace Jalnotec.WIS.Epicor.Epicor10CashRecService {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetCustomerInfo", WrapperNamespace="Erp:BO:CashRec", IsWrapped=true)]
    public partial class GetCustomerInfoRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=0)]
        public string custID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=1)]
        public Jalnotec.WIS.Epicor.Epicor10CashRecService.CashRecTableset ds;
        
        public GetCustomerInfoRequest() {
        }
        
        public GetCustomerInfoRequest(string custID, Jalnotec.WIS.Epicor.Epicor10CashRecService.CashRecTableset ds) {
            this.custID = custID;
            this.ds = ds;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetBankFeeDefaultAccount", WrapperNamespace="Erp:BO:CashRec", IsWrapped=true)]
    public partial class GetBankFeeDefaultAccountRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=0)]
        public string bankAcctID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=1)]
        public int tranNum;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=2)]
        public bool voided;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=3)]
        public Jalnotec.WIS.Epicor.Epicor10CashRecService.CashRecTableset ds;
        
        public GetBankFeeDefaultAccountRequest() {
        }
        
        public GetBankFeeDefaultAccountRequest(string bankAcctID, int tranNum, bool voided, Jalnotec.WIS.Epicor.Epicor10CashRecService.CashRecTableset ds) {
            this.bankAcctID = bankAcctID;
            this.tranNum = tranNum;
            this.voided = voided;
            this.ds = ds;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetCashHeadDefaultAccount", WrapperNamespace="Erp:BO:CashRec", IsWrapped=true)]
    public partial class GetCashHeadDefaultAccountRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=0)]
        public string groupID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=1)]
        public int headNum;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=2)]
        public Jalnotec.WIS.Epicor.Epicor10CashRecService.CashRecTableset ds;
        
        public GetCashHeadDefaultAccountRequest() {
        }
        
        public GetCashHeadDefaultAccountRequest(string groupID, int headNum, Jalnotec.WIS.Epicor.Epicor10CashRecService.CashRecTableset ds) {
            this.groupID = groupID;
            this.headNum = headNum;
            this.ds = ds;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetCurrencyInfo", WrapperNamespace="Erp:BO:CashRec", IsWrapped=true)]
    public partial class GetCurrencyInfoRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=0)]
        public string currencyCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=1)]
        public Jalnotec.WIS.Epicor.Epicor10CashRecService.CashRecTableset ds;
        
        public GetCurrencyInfoRequest() {
        }
        
        public GetCurrencyInfoRequest(string currencyCode, Jalnotec.WIS.Epicor.Epicor10CashRecService.CashRecTableset ds) {
            this.currencyCode = currencyCode;
            this.ds = ds;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ChangeDNAmount", WrapperNamespace="Erp:BO:CashRec", IsWrapped=true)]
    public partial class ChangeDNAmountRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=0)]
        public decimal dnAmount;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=1)]
        public Jalnotec.WIS.Epicor.Epicor10CashRecService.CashRecTableset ds;
        
        public ChangeDNAmountRequest() {
        }
        
        public ChangeDNAmountRequest(decimal dnAmount, Jalnotec.WIS.Epicor.Epicor10CashRecService.CashRecTableset ds) {
            this.dnAmount = dnAmount;
            this.ds = ds;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ChangeIncomeTaxCode", WrapperNamespace="Erp:BO:CashRec", IsWrapped=true)]
    public partial class ChangeIncomeTaxCodeRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=0)]
        public string ipIncomeTaxCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=1)]
        public Jalnotec.WIS.Epicor.Epicor10CashRecService.CashRecTableset ds;
        
        public ChangeIncomeTaxCodeRequest() {
        }
        
        public ChangeIncomeTaxCodeRequest(string ipIncomeTaxCode, Jalnotec.WIS.Epicor.Epicor10CashRecService.CashRecTableset ds) {
            this.ipIncomeTaxCode = ipIncomeTaxCode;
            this.ds = ds;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ChangeReceiptCurrency", WrapperNamespace="Erp:BO:CashRec", IsWrapped=true)]
    public partial class ChangeReceiptCurrencyRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=0)]
        public string currencyCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=1)]
        public Jalnotec.WIS.Epicor.Epicor10CashRecService.CashRecTableset ds;
        
        public ChangeReceiptCurrencyRequest() {
        }
        
        public ChangeReceiptCurrencyRequest(string currencyCode, Jalnotec.WIS.Epicor.Epicor10CashRecService.CashRecTableset ds) {
            this.currencyCode = currencyCode;
            this.ds = ds;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ChangeTaxWhld", WrapperNamespace="Erp:BO:CashRec", IsWrapped=true)]
    public partial class ChangeTaxWhldRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=0)]
        public decimal taxWhld;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=1)]
        public Jalnotec.WIS.Epicor.Epicor10CashRecService.CashRecTableset ds;
        
        public ChangeTaxWhldRequest() {
        }
        
        public ChangeTaxWhldRequest(decimal taxWhld, Jalnotec.WIS.Epicor.Epicor10CashRecService.CashRecTableset ds) {
            this.taxWhld = taxWhld;
            this.ds = ds;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ChangeSettlementExgRate", WrapperNamespace="Erp:BO:CashRec", IsWrapped=true)]
    public partial class ChangeSettlementExgRateRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=0)]
        public decimal exchangeRate;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=1)]
        public Jalnotec.WIS.Epicor.Epicor10CashRecService.CashRecTableset ds;
        
        public ChangeSettlementExgRateRequest() {
        }
        
        public ChangeSettlementExgRateRequest(decimal exchangeRate, Jalnotec.WIS.Epicor.Epicor10CashRecService.CashRecTableset ds) {
            this.exchangeRate = exchangeRate;
            this.ds = ds;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ChangeTranAmt", WrapperNamespace="Erp:BO:CashRec", IsWrapped=true)]
    public partial class ChangeTranAmtRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=0)]
        public string ipTranAmtType;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=1)]
        public decimal proposedTranAmt;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=2)]
        public Jalnotec.WIS.Epicor.Epicor10CashRecService.CashRecTableset ds;
        
        public ChangeTranAmtRequest() {
        }
        
        public ChangeTranAmtRequest(string ipTranAmtType, decimal proposedTranAmt, Jalnotec.WIS.Epicor.Epicor10CashRecService.CashRecTableset ds) {
            this.ipTranAmtType = ipTranAmtType;
            this.proposedTranAmt = proposedTranAmt;
            this.ds = ds;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CreateChecks", WrapperNamespace="Erp:BO:CashRec", IsWrapped=true)]
    public partial class CreateChecksRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=0)]
        public string pcGroupID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=1)]
        public bool useDisc;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=2)]
        public bool allowNegReceipts;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=3)]
        public Jalnotec.WIS.Epicor.Epicor10CashRecService.ARInvSelTableset ds;
        
        public CreateChecksRequest() {
        }
        
        public CreateChecksRequest(string pcGroupID, bool useDisc, bool allowNegReceipts, Jalnotec.WIS.Epicor.Epicor10CashRecService.ARInvSelTableset ds) {
            this.pcGroupID = pcGroupID;
            this.useDisc = useDisc;
            this.allowNegReceipts = allowNegReceipts;
            this.ds = ds;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CreateChecksResponse", WrapperNamespace="Erp:BO:CashRec", IsWrapped=true)]
    public partial class CreateChecksResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=0)]
        public Jalnotec.WIS.Epicor.Epicor10CashRecService.CashRecTableset CreateChecksResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=1)]
        public Jalnotec.WIS.Epicor.Epicor10CashRecService.ARInvSelTableset ds;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=2)]
        public decimal opTotalCashReceived;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=3)]
        public decimal opTotalApplied;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=4)]
        public decimal opUnappliedBalance;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=5)]
        public decimal opTotalMisc;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=6)]
        public decimal opTotalDiscount;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=7)]
        public decimal opTotalDeposit;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=8)]
        public decimal opTotalARAmount;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=9)]
        public decimal opTotalWithhold;
        
        public CreateChecksResponse() {
        }
        
        public CreateChecksResponse(Jalnotec.WIS.Epicor.Epicor10CashRecService.CashRecTableset CreateChecksResult, Jalnotec.WIS.Epicor.Epicor10CashRecService.ARInvSelTableset ds, decimal opTotalCashReceived, decimal opTotalApplied, decimal opUnappliedBalance, decimal opTotalMisc, decimal opTotalDiscount, decimal opTotalDeposit, decimal opTotalARAmount, decimal opTotalWithhold) {
            this.CreateChecksResult = CreateChecksResult;
            this.ds = ds;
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
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CreateNewDebitNote", WrapperNamespace="Erp:BO:CashRec", IsWrapped=true)]
    public partial class CreateNewDebitNoteRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=0)]
        public Jalnotec.WIS.Epicor.Epicor10CashRecService.CashRecTableset ds;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=1)]
        public string groupID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=2)]
        public int headNum;
        
        public CreateNewDebitNoteRequest() {
        }
        
        public CreateNewDebitNoteRequest(Jalnotec.WIS.Epicor.Epicor10CashRecService.CashRecTableset ds, string groupID, int headNum) {
            this.ds = ds;
            this.groupID = groupID;
            this.headNum = headNum;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DeleteMaster", WrapperNamespace="Erp:BO:CashRec", IsWrapped=true)]
    public partial class DeleteMasterRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=0)]
        public Jalnotec.WIS.Epicor.Epicor10CashRecService.CashRecTableset ds;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=1)]
        public string pcGroupID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=2)]
        public string ipHeadNum;
        
        public DeleteMasterRequest() {
        }
        
        public DeleteMasterRequest(Jalnotec.WIS.Epicor.Epicor10CashRecService.CashRecTableset ds, string pcGroupID, string ipHeadNum) {
            this.ds = ds;
            this.pcGroupID = pcGroupID;
            this.ipHeadNum = ipHeadNum;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DeleteMasterResponse", WrapperNamespace="Erp:BO:CashRec", IsWrapped=true)]
    public partial class DeleteMasterResponse {
        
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
        
        public DeleteMasterResponse() {
        }
        
        public DeleteMasterResponse(Jalnotec.WIS.Epicor.Epicor10CashRecService.CashRecTableset ds, decimal opTotalCashReceived, decimal opTotalApplied, decimal opUnappliedBalance, decimal opTotalMisc, decimal opTotalDiscount, decimal opTotalDeposit, decimal opTotalARAmount, decimal opTotalWithhold) {
            this.ds = ds;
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
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="EnterCustDebNote", WrapperNamespace="Erp:BO:CashRec", IsWrapped=true)]
    public partial class EnterCustDebNoteRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=0)]
        public string dnCustNbr;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=1)]
        public Jalnotec.WIS.Epicor.Epicor10CashRecService.CashRecTableset ds;
        
        public EnterCustDebNoteRequest() {
        }
        
        public EnterCustDebNoteRequest(string dnCustNbr, Jalnotec.WIS.Epicor.Epicor10CashRecService.CashRecTableset ds) {
            this.dnCustNbr = dnCustNbr;
            this.ds = ds;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetDefaultLegalNumOpts", WrapperNamespace="Erp:BO:CashRec", IsWrapped=true)]
    public partial class GetDefaultLegalNumOptsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=0)]
        public Jalnotec.WIS.Epicor.Epicor10CashRecService.CashRecTableset ds;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=1)]
        public int inHeadNum;
        
        public GetDefaultLegalNumOptsRequest() {
        }
        
        public GetDefaultLegalNumOptsRequest(Jalnotec.WIS.Epicor.Epicor10CashRecService.CashRecTableset ds, int inHeadNum) {
            this.ds = ds;
            this.inHeadNum = inHeadNum;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetDefaultLegalNumOptsResponse", WrapperNamespace="Erp:BO:CashRec", IsWrapped=true)]
    public partial class GetDefaultLegalNumOptsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=0)]
        public Jalnotec.WIS.Epicor.Epicor10CashRecService.CashRecTableset ds;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=1)]
        public bool RequiresUserInput;
        
        public GetDefaultLegalNumOptsResponse() {
        }
        
        public GetDefaultLegalNumOptsResponse(Jalnotec.WIS.Epicor.Epicor10CashRecService.CashRecTableset ds, bool RequiresUserInput) {
            this.ds = ds;
            this.RequiresUserInput = RequiresUserInput;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetDNInvInfo", WrapperNamespace="Erp:BO:CashRec", IsWrapped=true)]
    public partial class GetDNInvInfoRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=0)]
        public int dnInvNbr;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=1)]
        public Jalnotec.WIS.Epicor.Epicor10CashRecService.CashRecTableset ds;
        
        public GetDNInvInfoRequest() {
        }
        
        public GetDNInvInfoRequest(int dnInvNbr, Jalnotec.WIS.Epicor.Epicor10CashRecService.CashRecTableset ds) {
            this.dnInvNbr = dnInvNbr;
            this.ds = ds;
        }
    }
}
