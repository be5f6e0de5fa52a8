namespace Jalnotec.WIS.Epicor.Epicor10CustCntService {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetNewCustCntAttch", WrapperNamespace="Erp:BO:CustCnt", IsWrapped=true)]
    public partial class GetNewCustCntAttchRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CustCnt", Order=0)]
        public CustCntTableset ds;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CustCnt", Order=1)]
        public int custNum;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CustCnt", Order=2)]
        public string shipToNum;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CustCnt", Order=3)]
        public int conNum;
        
        public GetNewCustCntAttchRequest() {
        }
        
        public GetNewCustCntAttchRequest(CustCntTableset ds, int custNum, string shipToNum, int conNum) {
            this.ds = ds;
            this.custNum = custNum;
            this.shipToNum = shipToNum;
            this.conNum = conNum;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetList", WrapperNamespace="Erp:BO:CustCnt", IsWrapped=true)]
    public partial class GetListRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CustCnt", Order=0)]
        public string whereClause;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CustCnt", Order=1)]
        public int pageSize;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CustCnt", Order=2)]
        public int absolutePage;
        
        public GetListRequest() {
        }
        
        public GetListRequest(string whereClause, int pageSize, int absolutePage) {
            this.whereClause = whereClause;
            this.pageSize = pageSize;
            this.absolutePage = absolutePage;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetListResponse", WrapperNamespace="Erp:BO:CustCnt", IsWrapped=true)]
    public partial class GetListResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CustCnt", Order=0)]
        public CustCntListTableset GetListResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CustCnt", Order=1)]
        public bool morePages;
        
        public GetListResponse() {
        }
        
        public GetListResponse(CustCntListTableset GetListResult, bool morePages) {
            this.GetListResult = GetListResult;
            this.morePages = morePages;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetRows", WrapperNamespace="Erp:BO:CustCnt", IsWrapped=true)]
    public partial class GetRowsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CustCnt", Order=0)]
        public string whereClauseCustCnt;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CustCnt", Order=1)]
        public string whereClauseCustCntAttch;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CustCnt", Order=2)]
        public int pageSize;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CustCnt", Order=3)]
        public int absolutePage;
        
        public GetRowsRequest() {
        }
        
        public GetRowsRequest(string whereClauseCustCnt, string whereClauseCustCntAttch, int pageSize, int absolutePage) {
            this.whereClauseCustCnt = whereClauseCustCnt;
            this.whereClauseCustCntAttch = whereClauseCustCntAttch;
            this.pageSize = pageSize;
            this.absolutePage = absolutePage;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetRowsResponse", WrapperNamespace="Erp:BO:CustCnt", IsWrapped=true)]
    public partial class GetRowsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CustCnt", Order=0)]
        public CustCntTableset GetRowsResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CustCnt", Order=1)]
        public bool morePages;
        
        public GetRowsResponse() {
        }
        
        public GetRowsResponse(CustCntTableset GetRowsResult, bool morePages) {
            this.GetRowsResult = GetRowsResult;
            this.morePages = morePages;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UpdateExt", WrapperNamespace="Erp:BO:CustCnt", IsWrapped=true)]
    public partial class UpdateExtRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CustCnt", Order=0)]
        public UpdExtCustCntTableset ds;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CustCnt", Order=1)]
        public bool continueProcessingOnError;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CustCnt", Order=2)]
        public bool rollbackParentOnChildError;
        
        public UpdateExtRequest() {
        }
        
        public UpdateExtRequest(UpdExtCustCntTableset ds, bool continueProcessingOnError, bool rollbackParentOnChildError) {
            this.ds = ds;
            this.continueProcessingOnError = continueProcessingOnError;
            this.rollbackParentOnChildError = rollbackParentOnChildError;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UpdateExtResponse", WrapperNamespace="Erp:BO:CustCnt", IsWrapped=true)]
    public partial class UpdateExtResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CustCnt", Order=0)]
        public BOUpdErrorTableset UpdateExtResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CustCnt", Order=1)]
        public UpdExtCustCntTableset ds;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CustCnt", Order=2)]
        public bool errorsOccurred;
        
        public UpdateExtResponse() {
        }
        
        public UpdateExtResponse(BOUpdErrorTableset UpdateExtResult, UpdExtCustCntTableset ds, bool errorsOccurred) {
            this.UpdateExtResult = UpdateExtResult;
            this.ds = ds;
            this.errorsOccurred = errorsOccurred;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DefaultName", WrapperNamespace="Erp:BO:CustCnt", IsWrapped=true)]
    public partial class DefaultNameRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CustCnt", Order=0)]
        public string targetField;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CustCnt", Order=1)]
        public int custNum;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CustCnt", Order=2)]
        public string shipToNum;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CustCnt", Order=3)]
        public int conNum;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CustCnt", Order=4)]
        public CustCntTableset ds;
        
        public DefaultNameRequest() {
        }
        
        public DefaultNameRequest(string targetField, int custNum, string shipToNum, int conNum, CustCntTableset ds) {
            this.targetField = targetField;
            this.custNum = custNum;
            this.shipToNum = shipToNum;
            this.conNum = conNum;
            this.ds = ds;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetGlbCustCntList", WrapperNamespace="Erp:BO:CustCnt", IsWrapped=true)]
    public partial class GetGlbCustCntListRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CustCnt", Order=0)]
        public string inCompany;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CustCnt", Order=1)]
        public string inGlbCompany;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CustCnt", Order=2)]
        public int inGlbCustNum;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CustCnt", Order=3)]
        public int pageSize;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CustCnt", Order=4)]
        public int absolutePage;
        
        public GetGlbCustCntListRequest() {
        }
        
        public GetGlbCustCntListRequest(string inCompany, string inGlbCompany, int inGlbCustNum, int pageSize, int absolutePage) {
            this.inCompany = inCompany;
            this.inGlbCompany = inGlbCompany;
            this.inGlbCustNum = inGlbCustNum;
            this.pageSize = pageSize;
            this.absolutePage = absolutePage;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetGlbCustCntListResponse", WrapperNamespace="Erp:BO:CustCnt", IsWrapped=true)]
    public partial class GetGlbCustCntListResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CustCnt", Order=0)]
        public GlbCustCntTableset GetGlbCustCntListResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CustCnt", Order=1)]
        public bool morePages;
        
        public GetGlbCustCntListResponse() {
        }
        
        public GetGlbCustCntListResponse(GlbCustCntTableset GetGlbCustCntListResult, bool morePages) {
            this.GetGlbCustCntListResult = GetGlbCustCntListResult;
            this.morePages = morePages;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetPerConData", WrapperNamespace="Erp:BO:CustCnt", IsWrapped=true)]
    public partial class GetPerConDataRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CustCnt", Order=0)]
        public int PerConID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CustCnt", Order=1)]
        public CustCntTableset ds;
        
        public GetPerConDataRequest() {
        }
        
        public GetPerConDataRequest(int PerConID, CustCntTableset ds) {
            this.PerConID = PerConID;
            this.ds = ds;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="LinkGlbCustCnt", WrapperNamespace="Erp:BO:CustCnt", IsWrapped=true)]
    public partial class LinkGlbCustCntRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CustCnt", Order=0)]
        public string glbCompany;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CustCnt", Order=1)]
        public int glbCustNum;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CustCnt", Order=2)]
        public string glbShipToNum;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CustCnt", Order=3)]
        public int glbConNum;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CustCnt", Order=4)]
        public GlbCustCntTableset ds;
        
        public LinkGlbCustCntRequest() {
        }
        
        public LinkGlbCustCntRequest(string glbCompany, int glbCustNum, string glbShipToNum, int glbConNum, GlbCustCntTableset ds) {
            this.glbCompany = glbCompany;
            this.glbCustNum = glbCustNum;
            this.glbShipToNum = glbShipToNum;
            this.glbConNum = glbConNum;
            this.ds = ds;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="LinkGlbCustCntResponse", WrapperNamespace="Erp:BO:CustCnt", IsWrapped=true)]
    public partial class LinkGlbCustCntResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CustCnt", Order=0)]
        public CustCntTableset LinkGlbCustCntResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:CustCnt", Order=1)]
        public GlbCustCntTableset ds;
        
        public LinkGlbCustCntResponse() {
        }
        
        public LinkGlbCustCntResponse(CustCntTableset LinkGlbCustCntResult, GlbCustCntTableset ds) {
            this.LinkGlbCustCntResult = LinkGlbCustCntResult;
            this.ds = ds;
        }
    }
}
