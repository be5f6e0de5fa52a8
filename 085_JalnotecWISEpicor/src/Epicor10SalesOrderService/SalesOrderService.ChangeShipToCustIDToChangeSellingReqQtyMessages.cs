namespace Jalnotec.WIS.Epicor.Epicor10SalesOrderService {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ChangeShipToCustID", WrapperNamespace="Erp:BO:SalesOrder", IsWrapped=true)]
    public partial class ChangeShipToCustIDRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=0)]
        public string iShipToCustID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=1)]
        public Jalnotec.WIS.Epicor.Epicor10SalesOrderService.SalesOrderTableset ds;
        
        public ChangeShipToCustIDRequest() {
        }
        
        public ChangeShipToCustIDRequest(string iShipToCustID, Jalnotec.WIS.Epicor.Epicor10SalesOrderService.SalesOrderTableset ds) {
            this.iShipToCustID = iShipToCustID;
            this.ds = ds;
        }
    }
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ChangeSellingQuantity", WrapperNamespace="Erp:BO:SalesOrder", IsWrapped=true)]
    public partial class ChangeSellingQuantityRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=0)]
        public Jalnotec.WIS.Epicor.Epicor10SalesOrderService.SalesOrderTableset ds;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=1)]
        public bool lKeepUnitPrice;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=2)]
        public decimal ipSellingQuantity;
        
        public ChangeSellingQuantityRequest() {
        }
        
        public ChangeSellingQuantityRequest(Jalnotec.WIS.Epicor.Epicor10SalesOrderService.SalesOrderTableset ds, bool lKeepUnitPrice, decimal ipSellingQuantity) {
            this.ds = ds;
            this.lKeepUnitPrice = lKeepUnitPrice;
            this.ipSellingQuantity = ipSellingQuantity;
        }
    }
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ChangeSellingQuantityResponse", WrapperNamespace="Erp:BO:SalesOrder", IsWrapped=true)]
    public partial class ChangeSellingQuantityResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=0)]
        public Jalnotec.WIS.Epicor.Epicor10SalesOrderService.SalesOrderTableset ds;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=1)]
        public string opWarningMsg;
        
        public ChangeSellingQuantityResponse() {
        }
        
        public ChangeSellingQuantityResponse(Jalnotec.WIS.Epicor.Epicor10SalesOrderService.SalesOrderTableset ds, string opWarningMsg) {
            this.ds = ds;
            this.opWarningMsg = opWarningMsg;
        }
    }
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ChangeSellingReqQty", WrapperNamespace="Erp:BO:SalesOrder", IsWrapped=true)]
    public partial class ChangeSellingReqQtyRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=0)]
        public Jalnotec.WIS.Epicor.Epicor10SalesOrderService.SalesOrderTableset ds;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=1)]
        public decimal ipSellingReqQty;
        
        public ChangeSellingReqQtyRequest() {
        }
        
        public ChangeSellingReqQtyRequest(Jalnotec.WIS.Epicor.Epicor10SalesOrderService.SalesOrderTableset ds, decimal ipSellingReqQty) {
            this.ds = ds;
            this.ipSellingReqQty = ipSellingReqQty;
        }
    }
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ChangeSellingReqQtyResponse", WrapperNamespace="Erp:BO:SalesOrder", IsWrapped=true)]
    public partial class ChangeSellingReqQtyResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=0)]
        public Jalnotec.WIS.Epicor.Epicor10SalesOrderService.SalesOrderTableset ds;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=1)]
        public string opWarningMsg;
        
        public ChangeSellingReqQtyResponse() {
        }
        
        public ChangeSellingReqQtyResponse(Jalnotec.WIS.Epicor.Epicor10SalesOrderService.SalesOrderTableset ds, string opWarningMsg) {
            this.ds = ds;
            this.opWarningMsg = opWarningMsg;
        }
    }
}
