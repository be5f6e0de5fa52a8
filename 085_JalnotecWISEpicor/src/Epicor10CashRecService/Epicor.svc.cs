using System.Xml.XPath;
using System.Xml.Serialization;
using System.Web.Services.Protocols;
using System.Diagnostics;
using System.ServiceModel;
using Microsoft.Web.Services3.Messaging;

namespace Jalnotec.WIS.Epicor.Epicor10CashRecService {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetDtlDiscountInfo", WrapperNamespace="Erp:BO:CashRec", IsWrapped=true)]
    public class GetDtlDiscountInfoRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=0)]
        public decimal docDiscount;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=1)]
        public Jalnotec.WIS.Epicor.Epicor10CashRecService.CashRecTableset ds;
        
        public GetDtlDiscountInfoRequest() {
        }
        
        public GetDtlDiscountInfoRequest(decimal docDiscount, Jalnotec.WIS.Epicor.Epicor10CashRecService.CashRecTableset ds) {
            this.docDiscount = docDiscount;
            this.ds = ds;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetDtlInvoiceInfo", WrapperNamespace="Erp:BO:CashRec", IsWrapped=true)]
    public class GetDtlInvoiceInfoRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=0)]
        public int invoiceNum;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=1)]
        public Jalnotec.WIS.Epicor.Epicor10CashRecService.CashRecTableset ds;
        
        public GetDtlInvoiceInfoRequest() {
        }
        
        public GetDtlInvoiceInfoRequest(int invoiceNum, Jalnotec.WIS.Epicor.Epicor10CashRecService.CashRecTableset ds) {
            this.invoiceNum = invoiceNum;
            this.ds = ds;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetDtlLegalNumberInfo", WrapperNamespace="Erp:BO:CashRec", IsWrapped=true)]
    public class GetDtlLegalNumberInfoRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=0)]
        public string legalNumber;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=1)]
        public Jalnotec.WIS.Epicor.Epicor10CashRecService.CashRecTableset ds;
        
        public GetDtlLegalNumberInfoRequest() {
        }
        
        public GetDtlLegalNumberInfoRequest(string legalNumber, Jalnotec.WIS.Epicor.Epicor10CashRecService.CashRecTableset ds) {
            this.legalNumber = legalNumber;
            this.ds = ds;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetDtlTranAmtInfo", WrapperNamespace="Erp:BO:CashRec", IsWrapped=true)]
    public class GetDtlTranAmtInfoRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=0)]
        public decimal docTranAmt;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=1)]
        public Jalnotec.WIS.Epicor.Epicor10CashRecService.CashRecTableset ds;
        
        public GetDtlTranAmtInfoRequest() {
        }
        
        public GetDtlTranAmtInfoRequest(decimal docTranAmt, Jalnotec.WIS.Epicor.Epicor10CashRecService.CashRecTableset ds) {
            this.docTranAmt = docTranAmt;
            this.ds = ds;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetHdrInvoiceInfo", WrapperNamespace="Erp:BO:CashRec", IsWrapped=true)]
    public class GetHdrInvoiceInfoRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=0)]
        public int invoiceNum;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=1)]
        public Jalnotec.WIS.Epicor.Epicor10CashRecService.CashRecTableset ds;
        
        public GetHdrInvoiceInfoRequest() {
        }
        
        public GetHdrInvoiceInfoRequest(int invoiceNum, Jalnotec.WIS.Epicor.Epicor10CashRecService.CashRecTableset ds) {
            this.invoiceNum = invoiceNum;
            this.ds = ds;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetHdrLegalNumberInfo", WrapperNamespace="Erp:BO:CashRec", IsWrapped=true)]
    public class GetHdrLegalNumberInfoRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=0)]
        public string legalNumber;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=1)]
        public Jalnotec.WIS.Epicor.Epicor10CashRecService.CashRecTableset ds;
        
        public GetHdrLegalNumberInfoRequest() {
        }
        
        public GetHdrLegalNumberInfoRequest(string legalNumber, Jalnotec.WIS.Epicor.Epicor10CashRecService.CashRecTableset ds) {
            this.legalNumber = legalNumber;
            this.ds = ds;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetNewBankTranByHeadNum", WrapperNamespace="Erp:BO:CashRec", IsWrapped=true)]
    public class GetNewBankTranByHeadNumRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=0)]
        public int lvHeadNum;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=1)]
        public string lvBankAcctID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=2)]
        public Jalnotec.WIS.Epicor.Epicor10CashRecService.CashRecTableset ds;
        
        public GetNewBankTranByHeadNumRequest() {
        }
        
        public GetNewBankTranByHeadNumRequest(int lvHeadNum, string lvBankAcctID, Jalnotec.WIS.Epicor.Epicor10CashRecService.CashRecTableset ds) {
            this.lvHeadNum = lvHeadNum;
            this.lvBankAcctID = lvBankAcctID;
            this.ds = ds;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetNewCashHeadType", WrapperNamespace="Erp:BO:CashRec", IsWrapped=true)]
    public class GetNewCashHeadTypeRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=0)]
        public Jalnotec.WIS.Epicor.Epicor10CashRecService.CashRecTableset ds;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=1)]
        public string groupID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=2)]
        public string tranType;
        
        public GetNewCashHeadTypeRequest() {
        }
        
        public GetNewCashHeadTypeRequest(Jalnotec.WIS.Epicor.Epicor10CashRecService.CashRecTableset ds, string groupID, string tranType) {
            this.ds = ds;
            this.groupID = groupID;
            this.tranType = tranType;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetOrderInfo", WrapperNamespace="Erp:BO:CashRec", IsWrapped=true)]
    public class GetOrderInfoRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=0)]
        public int orderNum;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=1)]
        public Jalnotec.WIS.Epicor.Epicor10CashRecService.CashRecTableset ds;
        
        public GetOrderInfoRequest() {
        }
        
        public GetOrderInfoRequest(int orderNum, Jalnotec.WIS.Epicor.Epicor10CashRecService.CashRecTableset ds) {
            this.orderNum = orderNum;
            this.ds = ds;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetOrderInfo4DskCurr", WrapperNamespace="Erp:BO:CashRec", IsWrapped=true)]
    public class GetOrderInfo4DskCurrRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=0)]
        public int orderNum;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=1)]
        public string dskCurrCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=2)]
        public Jalnotec.WIS.Epicor.Epicor10CashRecService.CashRecTableset ds;
        
        public GetOrderInfo4DskCurrRequest() {
        }
        
        public GetOrderInfo4DskCurrRequest(int orderNum, string dskCurrCode, Jalnotec.WIS.Epicor.Epicor10CashRecService.CashRecTableset ds) {
            this.orderNum = orderNum;
            this.dskCurrCode = dskCurrCode;
            this.ds = ds;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetRateCodeInfo", WrapperNamespace="Erp:BO:CashRec", IsWrapped=true)]
    public class GetRateCodeInfoRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=0)]
        public string rateCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=1)]
        public string taxtbl;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=2)]
        public Jalnotec.WIS.Epicor.Epicor10CashRecService.CashRecTableset ds;
        
        public GetRateCodeInfoRequest() {
        }
        
        public GetRateCodeInfoRequest(string rateCode, string taxtbl, Jalnotec.WIS.Epicor.Epicor10CashRecService.CashRecTableset ds) {
            this.rateCode = rateCode;
            this.taxtbl = taxtbl;
            this.ds = ds;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetSalesTaxInfo", WrapperNamespace="Erp:BO:CashRec", IsWrapped=true)]
    public class GetSalesTaxInfoRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=0)]
        public string taxCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=1)]
        public string taxtbl;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=2)]
        public Jalnotec.WIS.Epicor.Epicor10CashRecService.CashRecTableset ds;
        
        public GetSalesTaxInfoRequest() {
        }
        
        public GetSalesTaxInfoRequest(string taxCode, string taxtbl, Jalnotec.WIS.Epicor.Epicor10CashRecService.CashRecTableset ds) {
            this.taxCode = taxCode;
            this.taxtbl = taxtbl;
            this.ds = ds;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetTaxableInfo", WrapperNamespace="Erp:BO:CashRec", IsWrapped=true)]
    public class GetTaxableInfoRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=0)]
        public decimal taxableAmt;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=1)]
        public decimal taxPercent;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=2)]
        public decimal fixedAmount;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=3)]
        public string taxtbl;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=4)]
        public Jalnotec.WIS.Epicor.Epicor10CashRecService.CashRecTableset ds;
        
        public GetTaxableInfoRequest() {
        }
        
        public GetTaxableInfoRequest(decimal taxableAmt, decimal taxPercent, decimal fixedAmount, string taxtbl, Jalnotec.WIS.Epicor.Epicor10CashRecService.CashRecTableset ds) {
            this.taxableAmt = taxableAmt;
            this.taxPercent = taxPercent;
            this.fixedAmount = fixedAmount;
            this.taxtbl = taxtbl;
            this.ds = ds;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetTranAmt", WrapperNamespace="Erp:BO:CashRec", IsWrapped=true)]
    public class GetTranAmtRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=0)]
        public bool baseEntered;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=1)]
        public Jalnotec.WIS.Epicor.Epicor10CashRecService.CashRecTableset ds;
        
        public GetTranAmtRequest() {
        }
        
        public GetTranAmtRequest(bool baseEntered, Jalnotec.WIS.Epicor.Epicor10CashRecService.CashRecTableset ds) {
            this.baseEntered = baseEntered;
            this.ds = ds;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="LeaveCashHead", WrapperNamespace="Erp:BO:CashRec", IsWrapped=true)]
    public class LeaveCashHeadRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=0)]
        public string groupID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=1)]
        public int headNum;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=2)]
        public bool onAccount;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=3)]
        public Jalnotec.WIS.Epicor.Epicor10CashRecService.CashRecTableset ds;
        
        public LeaveCashHeadRequest() {
        }
        
        public LeaveCashHeadRequest(string groupID, int headNum, bool onAccount, Jalnotec.WIS.Epicor.Epicor10CashRecService.CashRecTableset ds) {
            this.groupID = groupID;
            this.headNum = headNum;
            this.onAccount = onAccount;
            this.ds = ds;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="MassApplyDebitNotes", WrapperNamespace="Erp:BO:CashRec", IsWrapped=true)]
    public class MassApplyDebitNotesRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=0)]
        public int custNum;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=1)]
        public Jalnotec.WIS.Epicor.Epicor10CashRecService.CashRecTableset ds;
        
        public MassApplyDebitNotesRequest() {
        }
        
        public MassApplyDebitNotesRequest(int custNum, Jalnotec.WIS.Epicor.Epicor10CashRecService.CashRecTableset ds) {
            this.custNum = custNum;
            this.ds = ds;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="MassApplyDebitNotesResponse", WrapperNamespace="Erp:BO:CashRec", IsWrapped=true)]
    public class MassApplyDebitNotesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=0)]
        public string dnApplyErrorMsg;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=1)]
        public Jalnotec.WIS.Epicor.Epicor10CashRecService.CashRecTableset ds;
        
        public MassApplyDebitNotesResponse() {
        }
        
        public MassApplyDebitNotesResponse(string dnApplyErrorMsg, Jalnotec.WIS.Epicor.Epicor10CashRecService.CashRecTableset ds) {
            this.dnApplyErrorMsg = dnApplyErrorMsg;
            this.ds = ds;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="MassGenerateCashDtl", WrapperNamespace="Erp:BO:CashRec", IsWrapped=true)]
    public class MassGenerateCashDtlRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=0)]
        public string pcGroupID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=1)]
        public int ipHeadNum;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=2)]
        public bool useDisc;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CashRec", Order=3)]
        public Jalnotec.WIS.Epicor.Epicor10CashRecService.ARInvSelTableset ds;
        
        public MassGenerateCashDtlRequest() {
        }
        
        public MassGenerateCashDtlRequest(string pcGroupID, int ipHeadNum, bool useDisc, Jalnotec.WIS.Epicor.Epicor10CashRecService.ARInvSelTableset ds) {
            this.pcGroupID = pcGroupID;
            this.ipHeadNum = ipHeadNum;
            this.useDisc = useDisc;
            this.ds = ds;
        }
    }
}
