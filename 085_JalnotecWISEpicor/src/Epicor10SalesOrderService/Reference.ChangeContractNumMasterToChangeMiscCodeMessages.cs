namespace Jalnotec.WIS.Epicor.Epicor10SalesOrderService {


[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.ServiceModel.MessageContractAttribute(WrapperName="ChangeContractNumMaster", WrapperNamespace="Erp:BO:SalesOrder", IsWrapped=true)]
public partial class ChangeContractNumMasterRequest {
    
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=0)]
    public int iOrderNum;
    
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=1)]
    public int iOrderLine;
    
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=2)]
    public int iContractNum;
    
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=3)]
    public SalesOrderTableset ds;
    
    public ChangeContractNumMasterRequest() {
    }
    
    public ChangeContractNumMasterRequest(int iOrderNum, int iOrderLine, int iContractNum, SalesOrderTableset ds) {
        this.iOrderNum = iOrderNum;
        this.iOrderLine = iOrderLine;
        this.iContractNum = iContractNum;
        this.ds = ds;
    }
}

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.ServiceModel.MessageContractAttribute(WrapperName="ChangeContractNumMasterResponse", WrapperNamespace="Erp:BO:SalesOrder", IsWrapped=true)]
public partial class ChangeContractNumMasterResponse {
    
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=0)]
    public string outMsg;
    
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=1)]
    public SalesOrderTableset ds;
    
    public ChangeContractNumMasterResponse() {
    }
    
    public ChangeContractNumMasterResponse(string outMsg, SalesOrderTableset ds) {
        this.outMsg = outMsg;
        this.ds = ds;
    }
}

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.ServiceModel.MessageContractAttribute(WrapperName="ChangeCreditExp", WrapperNamespace="Erp:BO:SalesOrder", IsWrapped=true)]
public partial class ChangeCreditExpRequest {
    
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=0)]
    public int ipExpMonth;
    
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=1)]
    public int ipExpYear;
    
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=2)]
    public SalesOrderTableset ds;
    
    public ChangeCreditExpRequest() {
    }
    
    public ChangeCreditExpRequest(int ipExpMonth, int ipExpYear, SalesOrderTableset ds) {
        this.ipExpMonth = ipExpMonth;
        this.ipExpYear = ipExpYear;
        this.ds = ds;
    }
}

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.ServiceModel.MessageContractAttribute(WrapperName="ChangeERSOrder", WrapperNamespace="Erp:BO:SalesOrder", IsWrapped=true)]
public partial class ChangeERSOrderRequest {
    
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=0)]
    public bool proposedERSOrder;
    
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=1)]
    public SalesOrderTableset ds;
    
    public ChangeERSOrderRequest() {
    }
    
    public ChangeERSOrderRequest(bool proposedERSOrder, SalesOrderTableset ds) {
        this.proposedERSOrder = proposedERSOrder;
        this.ds = ds;
    }
}

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.ServiceModel.MessageContractAttribute(WrapperName="ChangeMake", WrapperNamespace="Erp:BO:SalesOrder", IsWrapped=true)]
public partial class ChangeMakeRequest {
    
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=0)]
    public bool ipMake;
    
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=1)]
    public SalesOrderTableset ds;
    
    public ChangeMakeRequest() {
    }
    
    public ChangeMakeRequest(bool ipMake, SalesOrderTableset ds) {
        this.ipMake = ipMake;
        this.ds = ds;
    }
}

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.ServiceModel.MessageContractAttribute(WrapperName="ChangeManualTaxCalc", WrapperNamespace="Erp:BO:SalesOrder", IsWrapped=true)]
public partial class ChangeManualTaxCalcRequest {
    
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=0)]
    public int ipOrderNum;
    
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=1)]
    public int ipLineNum;
    
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=2)]
    public int ipRelNum;
    
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=3)]
    public string ipTaxCode;
    
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=4)]
    public string ipRateCode;
    
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=5)]
    public SalesOrderTableset ds;
    
    public ChangeManualTaxCalcRequest() {
    }
    
    public ChangeManualTaxCalcRequest(int ipOrderNum, int ipLineNum, int ipRelNum, string ipTaxCode, string ipRateCode, SalesOrderTableset ds) {
        this.ipOrderNum = ipOrderNum;
        this.ipLineNum = ipLineNum;
        this.ipRelNum = ipRelNum;
        this.ipTaxCode = ipTaxCode;
        this.ipRateCode = ipRateCode;
        this.ds = ds;
    }
}

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.ServiceModel.MessageContractAttribute(WrapperName="ChangeMiscAmount", WrapperNamespace="Erp:BO:SalesOrder", IsWrapped=true)]
public partial class ChangeMiscAmountRequest {
    
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=0)]
    public SalesOrderTableset ds;
    
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=1)]
    public string tableName;
    
    public ChangeMiscAmountRequest() {
    }
    
    public ChangeMiscAmountRequest(SalesOrderTableset ds, string tableName) {
        this.ds = ds;
        this.tableName = tableName;
    }
}
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.ServiceModel.MessageContractAttribute(WrapperName="ChangeMiscCode", WrapperNamespace="Erp:BO:SalesOrder", IsWrapped=true)]
public partial class ChangeMiscCodeRequest {
    
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=0)]
    public SalesOrderTableset ds;
    
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=1)]
    public string tableName;
    
    public ChangeMiscCodeRequest() {
    }
    
    public ChangeMiscCodeRequest(SalesOrderTableset ds, string tableName) {
        this.ds = ds;
        this.tableName = tableName;
    }
}
}
