namespace Jalnotec.WIS.Epicor.Epicor10SalesOrderService {
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetNewOrderMsc", WrapperNamespace="Erp:BO:SalesOrder", IsWrapped=true)]
    public partial class GetNewOrderMscRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=0)]
        public Jalnotec.WIS.Epicor.Epicor10SalesOrderService.SalesOrderTableset ds;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=1)]
        public int orderNum;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=2)]
        public int orderLine;
        
        public GetNewOrderMscRequest() {
        }
        
        public GetNewOrderMscRequest(Jalnotec.WIS.Epicor.Epicor10SalesOrderService.SalesOrderTableset ds, int orderNum, int orderLine) {
            this.ds = ds;
            this.orderNum = orderNum;
            this.orderLine = orderLine;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetNewOrderRel", WrapperNamespace="Erp:BO:SalesOrder", IsWrapped=true)]
    public partial class GetNewOrderRelRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=0)]
        public Jalnotec.WIS.Epicor.Epicor10SalesOrderService.SalesOrderTableset ds;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=1)]
        public int orderNum;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=2)]
        public int orderLine;
        
        public GetNewOrderRelRequest() {
        }
        
        public GetNewOrderRelRequest(Jalnotec.WIS.Epicor.Epicor10SalesOrderService.SalesOrderTableset ds, int orderNum, int orderLine) {
            this.ds = ds;
            this.orderNum = orderNum;
            this.orderLine = orderLine;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetNewOrderRelTax", WrapperNamespace="Erp:BO:SalesOrder", IsWrapped=true)]
    public partial class GetNewOrderRelTaxRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=0)]
        public Jalnotec.WIS.Epicor.Epicor10SalesOrderService.SalesOrderTableset ds;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=1)]
        public int orderNum;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=2)]
        public int orderLine;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=3)]
        public int orderRelNum;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=4)]
        public string taxCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=5)]
        public string rateCode;
        
        public GetNewOrderRelTaxRequest() {
        }
        
        public GetNewOrderRelTaxRequest(Jalnotec.WIS.Epicor.Epicor10SalesOrderService.SalesOrderTableset ds, int orderNum, int orderLine, int orderRelNum, string taxCode, string rateCode) {
            this.ds = ds;
            this.orderNum = orderNum;
            this.orderLine = orderLine;
            this.orderRelNum = orderRelNum;
            this.taxCode = taxCode;
            this.rateCode = rateCode;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetNewOrderHedUPS", WrapperNamespace="Erp:BO:SalesOrder", IsWrapped=true)]
    public partial class GetNewOrderHedUPSRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=0)]
        public Jalnotec.WIS.Epicor.Epicor10SalesOrderService.SalesOrderTableset ds;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=1)]
        public int orderNum;
        
        public GetNewOrderHedUPSRequest() {
        }
        
        public GetNewOrderHedUPSRequest(Jalnotec.WIS.Epicor.Epicor10SalesOrderService.SalesOrderTableset ds, int orderNum) {
            this.ds = ds;
            this.orderNum = orderNum;
        }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetList", WrapperNamespace="Erp:BO:SalesOrder", IsWrapped=true)]
    public partial class GetListRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=0)]
        public string whereClause;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=1)]
        public int pageSize;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=2)]
        public int absolutePage;
        
        public GetListRequest() {
        }
        
        public GetListRequest(string whereClause, int pageSize, int absolutePage) {
            this.whereClause = whereClause;
            this.pageSize = pageSize;
            this.absolutePage = absolutePage;
        }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetListResponse", WrapperNamespace="Erp:BO:SalesOrder", IsWrapped=true)]
    public partial class GetListResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=0)]
        public Jalnotec.WIS.Epicor.Epicor10SalesOrderService.OrderHedListTableset GetListResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=1)]
        public bool morePages;
        
        public GetListResponse() {
        }
        
        public GetListResponse(Jalnotec.WIS.Epicor.Epicor10SalesOrderService.OrderHedListTableset GetListResult, bool morePages) {
            this.GetListResult = GetListResult;
            this.morePages = morePages;
        }
    }
    

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetRows", WrapperNamespace="Erp:BO:SalesOrder", IsWrapped=true)]
    public partial class GetRowsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=0)]
        public string whereClauseOrderHed;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=1)]
        public string whereClauseOrderHedAttch;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=2)]
        public string whereClauseOHOrderMsc;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=3)]
        public string whereClauseOrderDtl;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=4)]
        public string whereClauseOrderDtlAttch;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=5)]
        public string whereClauseOrderMsc;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=6)]
        public string whereClauseOrderRel;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=7)]
        public string whereClauseOrderRelTax;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=8)]
        public string whereClauseOrderHedUPS;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=9)]
        public string whereClauseOrderRepComm;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=10)]
        public string whereClauseHedTaxSum;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=11)]
        public string whereClauseOrderHist;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=12)]
        public string whereClausePartSubs;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=13)]
        public string whereClauseSelectedSerialNumbers;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=14)]
        public string whereClauseSNFormat;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=15)]
        public string whereClauseTaxConnectStatus;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=16)]
        public int pageSize;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=17)]
        public int absolutePage;
        
        public GetRowsRequest() {
        }
        
        public GetRowsRequest(string whereClauseOrderHed, string whereClauseOrderHedAttch, string whereClauseOHOrderMsc, string whereClauseOrderDtl, string whereClauseOrderDtlAttch, string whereClauseOrderMsc, string whereClauseOrderRel, string whereClauseOrderRelTax, string whereClauseOrderHedUPS, string whereClauseOrderRepComm, string whereClauseHedTaxSum, string whereClauseOrderHist, string whereClausePartSubs, string whereClauseSelectedSerialNumbers, string whereClauseSNFormat, string whereClauseTaxConnectStatus, int pageSize, int absolutePage) {
            this.whereClauseOrderHed = whereClauseOrderHed;
            this.whereClauseOrderHedAttch = whereClauseOrderHedAttch;
            this.whereClauseOHOrderMsc = whereClauseOHOrderMsc;
            this.whereClauseOrderDtl = whereClauseOrderDtl;
            this.whereClauseOrderDtlAttch = whereClauseOrderDtlAttch;
            this.whereClauseOrderMsc = whereClauseOrderMsc;
            this.whereClauseOrderRel = whereClauseOrderRel;
            this.whereClauseOrderRelTax = whereClauseOrderRelTax;
            this.whereClauseOrderHedUPS = whereClauseOrderHedUPS;
            this.whereClauseOrderRepComm = whereClauseOrderRepComm;
            this.whereClauseHedTaxSum = whereClauseHedTaxSum;
            this.whereClauseOrderHist = whereClauseOrderHist;
            this.whereClausePartSubs = whereClausePartSubs;
            this.whereClauseSelectedSerialNumbers = whereClauseSelectedSerialNumbers;
            this.whereClauseSNFormat = whereClauseSNFormat;
            this.whereClauseTaxConnectStatus = whereClauseTaxConnectStatus;
            this.pageSize = pageSize;
            this.absolutePage = absolutePage;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetRowsResponse", WrapperNamespace="Erp:BO:SalesOrder", IsWrapped=true)]
    public partial class GetRowsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=0)]
        public Jalnotec.WIS.Epicor.Epicor10SalesOrderService.SalesOrderTableset GetRowsResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=1)]
        public bool morePages;
        
        public GetRowsResponse() {
        }
        
        public GetRowsResponse(Jalnotec.WIS.Epicor.Epicor10SalesOrderService.SalesOrderTableset GetRowsResult, bool morePages) {
            this.GetRowsResult = GetRowsResult;
            this.morePages = morePages;
        }
    }
    

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UpdateExt", WrapperNamespace="Erp:BO:SalesOrder", IsWrapped=true)]
    public partial class UpdateExtRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=0)]
        public Jalnotec.WIS.Epicor.Epicor10SalesOrderService.UpdExtSalesOrderTableset ds;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=1)]
        public bool continueProcessingOnError;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=2)]
        public bool rollbackParentOnChildError;
        
        public UpdateExtRequest() {
        }
        
        public UpdateExtRequest(Jalnotec.WIS.Epicor.Epicor10SalesOrderService.UpdExtSalesOrderTableset ds, bool continueProcessingOnError, bool rollbackParentOnChildError) {
            this.ds = ds;
            this.continueProcessingOnError = continueProcessingOnError;
            this.rollbackParentOnChildError = rollbackParentOnChildError;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UpdateExtResponse", WrapperNamespace="Erp:BO:SalesOrder", IsWrapped=true)]
    public partial class UpdateExtResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=0)]
        public Jalnotec.WIS.Epicor.Epicor10SalesOrderService.BOUpdErrorTableset UpdateExtResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=1)]
        public Jalnotec.WIS.Epicor.Epicor10SalesOrderService.UpdExtSalesOrderTableset ds;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=2)]
        public bool errorsOccurred;
        
        public UpdateExtResponse() {
        }
        
        public UpdateExtResponse(Jalnotec.WIS.Epicor.Epicor10SalesOrderService.BOUpdErrorTableset UpdateExtResult, Jalnotec.WIS.Epicor.Epicor10SalesOrderService.UpdExtSalesOrderTableset ds, bool errorsOccurred) {
            this.UpdateExtResult = UpdateExtResult;
            this.ds = ds;
            this.errorsOccurred = errorsOccurred;
        }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="NegativeInventoryTest", WrapperNamespace="Erp:BO:SalesOrder", IsWrapped=true)]
    public partial class NegativeInventoryTestRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=0)]
        public string pcPartNum;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=1)]
        public string pcWhseCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=2)]
        public string pcBinNum;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=3)]
        public string pcLotNum;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=4)]
        public string pcDimCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=5)]
        public int pdDimConvFactor;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=6)]
        public decimal ipSellingQuantity;
        
        public NegativeInventoryTestRequest() {
        }
        
        public NegativeInventoryTestRequest(string pcPartNum, string pcWhseCode, string pcBinNum, string pcLotNum, string pcDimCode, int pdDimConvFactor, decimal ipSellingQuantity) {
            this.pcPartNum = pcPartNum;
            this.pcWhseCode = pcWhseCode;
            this.pcBinNum = pcBinNum;
            this.pcLotNum = pcLotNum;
            this.pcDimCode = pcDimCode;
            this.pdDimConvFactor = pdDimConvFactor;
            this.ipSellingQuantity = ipSellingQuantity;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="NegativeInventoryTestResponse", WrapperNamespace="Erp:BO:SalesOrder", IsWrapped=true)]
    public partial class NegativeInventoryTestResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=0)]
        public string pcNeqQtyAction;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=1)]
        public string pcMessage;
        
        public NegativeInventoryTestResponse() {
        }
        
        public NegativeInventoryTestResponse(string pcNeqQtyAction, string pcMessage) {
            this.pcNeqQtyAction = pcNeqQtyAction;
            this.pcMessage = pcMessage;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CCLoadTranData", WrapperNamespace="Erp:BO:SalesOrder", IsWrapped=true)]
    public partial class CCLoadTranDataRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=0)]
        public Jalnotec.WIS.Epicor.Epicor10SalesOrderService.SalesOrderTableset ds;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=1)]
        public System.Nullable<System.DateTime> inTranDate;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=2)]
        public int inTranTime;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=3)]
        public int inTranNum;
        
        public CCLoadTranDataRequest() {
        }
        
        public CCLoadTranDataRequest(Jalnotec.WIS.Epicor.Epicor10SalesOrderService.SalesOrderTableset ds, System.Nullable<System.DateTime> inTranDate, int inTranTime, int inTranNum) {
            this.ds = ds;
            this.inTranDate = inTranDate;
            this.inTranTime = inTranTime;
            this.inTranNum = inTranNum;
        }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CCProcessCard", WrapperNamespace="Erp:BO:SalesOrder", IsWrapped=true)]
    public partial class CCProcessCardRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=0)]
        public string inTranType;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=1)]
        public Jalnotec.WIS.Epicor.Epicor10SalesOrderService.SalesOrderTableset ds;
        
        public CCProcessCardRequest() {
        }
        
        public CCProcessCardRequest(string inTranType, Jalnotec.WIS.Epicor.Epicor10SalesOrderService.SalesOrderTableset ds) {
            this.inTranType = inTranType;
            this.ds = ds;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CCProcessCardResponse", WrapperNamespace="Erp:BO:SalesOrder", IsWrapped=true)]
    public partial class CCProcessCardResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=0)]
        public string opMessage;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=1)]
        public Jalnotec.WIS.Epicor.Epicor10SalesOrderService.SalesOrderTableset ds;
        
        public CCProcessCardResponse() {
        }
        
        public CCProcessCardResponse(string opMessage, Jalnotec.WIS.Epicor.Epicor10SalesOrderService.SalesOrderTableset ds) {
            this.opMessage = opMessage;
            this.ds = ds;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ChangeBTCustIDMaster", WrapperNamespace="Erp:BO:SalesOrder", IsWrapped=true)]
    public partial class ChangeBTCustIDMasterRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=0)]
        public string NewBillToCustID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=1)]
        public bool lchkCustCredHold;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=2)]
        public int iOrderNum;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=3)]
        public Jalnotec.WIS.Epicor.Epicor10SalesOrderService.SalesOrderTableset ds;
        
        public ChangeBTCustIDMasterRequest() {
        }
        
        public ChangeBTCustIDMasterRequest(string NewBillToCustID, bool lchkCustCredHold, int iOrderNum, Jalnotec.WIS.Epicor.Epicor10SalesOrderService.SalesOrderTableset ds) {
            this.NewBillToCustID = NewBillToCustID;
            this.lchkCustCredHold = lchkCustCredHold;
            this.iOrderNum = iOrderNum;
            this.ds = ds;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ChangeBTCustIDMasterResponse", WrapperNamespace="Erp:BO:SalesOrder", IsWrapped=true)]
    public partial class ChangeBTCustIDMasterResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=0)]
        public string cCreditLimitMessage;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=1)]
        public bool lCustomerAllowed;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=2)]
        public Jalnotec.WIS.Epicor.Epicor10SalesOrderService.SalesOrderTableset ds;
        
        public ChangeBTCustIDMasterResponse() {
        }
        
        public ChangeBTCustIDMasterResponse(string cCreditLimitMessage, bool lCustomerAllowed, Jalnotec.WIS.Epicor.Epicor10SalesOrderService.SalesOrderTableset ds) {
            this.cCreditLimitMessage = cCreditLimitMessage;
            this.lCustomerAllowed = lCustomerAllowed;
            this.ds = ds;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ChangeCardNumber", WrapperNamespace="Erp:BO:SalesOrder", IsWrapped=true)]
    public partial class ChangeCardNumberRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=0)]
        public string inCardNumber;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=1)]
        public Jalnotec.WIS.Epicor.Epicor10SalesOrderService.SalesOrderTableset ds;
        
        public ChangeCardNumberRequest() {
        }
        
        public ChangeCardNumberRequest(string inCardNumber, Jalnotec.WIS.Epicor.Epicor10SalesOrderService.SalesOrderTableset ds) {
            this.inCardNumber = inCardNumber;
            this.ds = ds;
        }
    }
}
