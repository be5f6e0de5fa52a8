namespace Jalnotec.WIS.Epicor.Epicor10SalesOrderService {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CreateLinesFromHistory", WrapperNamespace="Erp:BO:SalesOrder", IsWrapped=true)]
    public partial class CreateLinesFromHistoryRequest {

[System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=0)]
        public int iOrderNum;

[System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=1)]
        public SalesOrderTableset ds;

public CreateLinesFromHistoryRequest() {
        }

        public CreateLinesFromHistoryRequest(int iOrderNum, SalesOrderTableset ds) {
            this.iOrderNum = iOrderNum;
            this.ds = ds;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CreateOrderDtlComplements", WrapperNamespace="Erp:BO:SalesOrder", IsWrapped=true)]
    public partial class CreateOrderDtlComplementsRequest {

[System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=0)]
        public int iOrderNum;

[System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=1)]
        public SalesOrderTableset ds;

public CreateOrderDtlComplementsRequest() {
        }

        public CreateOrderDtlComplementsRequest(int iOrderNum, SalesOrderTableset ds) {
            this.iOrderNum = iOrderNum;
            this.ds = ds;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ETCValidateAddress", WrapperNamespace="Erp:BO:SalesOrder", IsWrapped=true)]
    public partial class ETCValidateAddressRequest {

[System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=0)]
        public int OrderNum;

[System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=1)]
        public int OrderLine;

[System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=2)]
        public int OrderRelNum;

public ETCValidateAddressRequest() {
        }

        public ETCValidateAddressRequest(int OrderNum, int OrderLine, int OrderRelNum) {
            this.OrderNum = OrderNum;
            this.OrderLine = OrderLine;
            this.OrderRelNum = OrderRelNum;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ETCValidateAddressResponse", WrapperNamespace="Erp:BO:SalesOrder", IsWrapped=true)]
    public partial class ETCValidateAddressResponse {

[System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=0)]
        public ETCAddrValidationTableset ETCValidateAddressResult;

[System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=1)]
        public bool StatusFlag;

[System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=2)]
        public bool ErrorFlag;

[System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=3)]
        public string ErrorMsg;

[System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=4)]
        public bool ExceptionFlag;

public ETCValidateAddressResponse() {
        }

        public ETCValidateAddressResponse(ETCAddrValidationTableset ETCValidateAddressResult, bool StatusFlag, bool ErrorFlag, string ErrorMsg, bool ExceptionFlag) {
            this.ETCValidateAddressResult = ETCValidateAddressResult;
            this.StatusFlag = StatusFlag;
            this.ErrorFlag = ErrorFlag;
            this.ErrorMsg = ErrorMsg;
            this.ExceptionFlag = ExceptionFlag;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetGlbSugPOChg", WrapperNamespace="Erp:BO:SalesOrder", IsWrapped=true)]
    public partial class GetGlbSugPOChgRequest {

[System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=0)]
        public int iOrderNum;

[System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=1)]
        public int iOrderLine;

[System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=2)]
        public int iOrderRelNum;

[System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=3)]
        public int pageSize;

[System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=4)]
        public int absolutePage;

public GetGlbSugPOChgRequest() {
        }

        public GetGlbSugPOChgRequest(int iOrderNum, int iOrderLine, int iOrderRelNum, int pageSize, int absolutePage) {
            this.iOrderNum = iOrderNum;
            this.iOrderLine = iOrderLine;
            this.iOrderRelNum = iOrderRelNum;
            this.pageSize = pageSize;
            this.absolutePage = absolutePage;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetGlbSugPOChgResponse", WrapperNamespace="Erp:BO:SalesOrder", IsWrapped=true)]
    public partial class GetGlbSugPOChgResponse {

[System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=0)]
        public GlbSugPOChgTableset GetGlbSugPOChgResult;

[System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=1)]
        public bool morePages;

public GetGlbSugPOChgResponse() {
        }

        public GetGlbSugPOChgResponse(GlbSugPOChgTableset GetGlbSugPOChgResult, bool morePages) {
            this.GetGlbSugPOChgResult = GetGlbSugPOChgResult;
            this.morePages = morePages;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetInventoryQuantities", WrapperNamespace="Erp:BO:SalesOrder", IsWrapped=true)]
    public partial class GetInventoryQuantitiesRequest {

[System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=0)]
        public bool lOnlyRel;

[System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=1)]
        public SalesOrderTableset ds;

public GetInventoryQuantitiesRequest() {
        }

        public GetInventoryQuantitiesRequest(bool lOnlyRel, SalesOrderTableset ds) {
            this.lOnlyRel = lOnlyRel;
            this.ds = ds;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetJobProd", WrapperNamespace="Erp:BO:SalesOrder", IsWrapped=true)]
    public partial class GetJobProdRequest {

[System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=0)]
        public int iOrderNum;

[System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=1)]
        public int iOrderLine;

[System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=2)]
        public int pageSize;

[System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=3)]
        public int absolutePage;

public GetJobProdRequest() {
        }

        public GetJobProdRequest(int iOrderNum, int iOrderLine, int pageSize, int absolutePage) {
            this.iOrderNum = iOrderNum;
            this.iOrderLine = iOrderLine;
            this.pageSize = pageSize;
            this.absolutePage = absolutePage;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetJobProdResponse", WrapperNamespace="Erp:BO:SalesOrder", IsWrapped=true)]
    public partial class GetJobProdResponse {

[System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=0)]
        public OrdRelJobProdTableset GetJobProdResult;

[System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=1)]
        public bool morePages;

public GetJobProdResponse() {
        }

        public GetJobProdResponse(OrdRelJobProdTableset GetJobProdResult, bool morePages) {
            this.GetJobProdResult = GetJobProdResult;
            this.morePages = morePages;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetKitComponents", WrapperNamespace="Erp:BO:SalesOrder", IsWrapped=true)]
    public partial class GetKitComponentsRequest {

[System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=0)]
        public string iPartNum;

[System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=1)]
        public string iRevisionNum;

[System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=2)]
        public string iAltMethod;

[System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=3)]
        public int iTargetAsm;

[System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=4)]
        public int orderNum;

[System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=5)]
        public int orderLine;

[System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=6)]
        public bool iUseMethodForParts;

[System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=7)]
        public bool regenerateKit;

[System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=8)]
        public string errorMsg;

[System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=9)]
        public SalesOrderTableset ds;

public GetKitComponentsRequest() {
        }

        public GetKitComponentsRequest(string iPartNum, string iRevisionNum, string iAltMethod, int iTargetAsm, int orderNum, int orderLine, bool iUseMethodForParts, bool regenerateKit, string errorMsg, SalesOrderTableset ds) {
            this.iPartNum = iPartNum;
            this.iRevisionNum = iRevisionNum;
            this.iAltMethod = iAltMethod;
            this.iTargetAsm = iTargetAsm;
            this.orderNum = orderNum;
            this.orderLine = orderLine;
            this.iUseMethodForParts = iUseMethodForParts;
            this.regenerateKit = regenerateKit;
            this.errorMsg = errorMsg;
            this.ds = ds;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetKitComponentsResponse", WrapperNamespace="Erp:BO:SalesOrder", IsWrapped=true)]
    public partial class GetKitComponentsResponse {

[System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=0)]
        public string errorMsg;

[System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=1)]
        public int errorType;

[System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=2)]
        public SalesOrderTableset ds;

public GetKitComponentsResponse() {
        }

        public GetKitComponentsResponse(string errorMsg, int errorType, SalesOrderTableset ds) {
            this.errorMsg = errorMsg;
            this.errorType = errorType;
            this.ds = ds;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetListCustom", WrapperNamespace="Erp:BO:SalesOrder", IsWrapped=true)]
    public partial class GetListCustomRequest {

[System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=0)]
        public string whereClause;

[System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=1)]
        public int pageSize;

[System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=2)]
        public int absolutePage;

[System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=3)]
        public string customClause;

public GetListCustomRequest() {
        }

        public GetListCustomRequest(string whereClause, int pageSize, int absolutePage, string customClause) {
            this.whereClause = whereClause;
            this.pageSize = pageSize;
            this.absolutePage = absolutePage;
            this.customClause = customClause;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetListCustomResponse", WrapperNamespace="Erp:BO:SalesOrder", IsWrapped=true)]
    public partial class GetListCustomResponse {

[System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=0)]
        public OrderHedListTableset GetListCustomResult;

[System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=1)]
        public bool morePages;

public GetListCustomResponse() {
        }

        public GetListCustomResponse(OrderHedListTableset GetListCustomResult, bool morePages) {
            this.GetListCustomResult = GetListCustomResult;
            this.morePages = morePages;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetNewSalesKit", WrapperNamespace="Erp:BO:SalesOrder", IsWrapped=true)]
    public partial class GetNewSalesKitRequest {

[System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=0)]
        public int OrderNum;

[System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=1)]
        public int OrderLine;

[System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=2)]
        public SalesOrderTableset ds;

public GetNewSalesKitRequest() {
        }

        public GetNewSalesKitRequest(int OrderNum, int OrderLine, SalesOrderTableset ds) {
            this.OrderNum = OrderNum;
            this.OrderLine = OrderLine;
            this.ds = ds;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetQuoteQty", WrapperNamespace="Erp:BO:SalesOrder", IsWrapped=true)]
    public partial class GetQuoteQtyRequest {

[System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=0)]
        public int iQuoteNum;

[System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=1)]
        public int iQuoteLine;

[System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=2)]
        public int pageSize;

[System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=3)]
        public int absolutePage;

public GetQuoteQtyRequest() {
        }

        public GetQuoteQtyRequest(int iQuoteNum, int iQuoteLine, int pageSize, int absolutePage) {
            this.iQuoteNum = iQuoteNum;
            this.iQuoteLine = iQuoteLine;
            this.pageSize = pageSize;
            this.absolutePage = absolutePage;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetQuoteQtyResponse", WrapperNamespace="Erp:BO:SalesOrder", IsWrapped=true)]
    public partial class GetQuoteQtyResponse {

[System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=0)]
        public OrdDtlQuoteQtyTableset GetQuoteQtyResult;

[System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=1)]
        public bool morePages;

public GetQuoteQtyResponse() {
        }

        public GetQuoteQtyResponse(OrdDtlQuoteQtyTableset GetQuoteQtyResult, bool morePages) {
            this.GetQuoteQtyResult = GetQuoteQtyResult;
            this.morePages = morePages;
        }
    }
}
