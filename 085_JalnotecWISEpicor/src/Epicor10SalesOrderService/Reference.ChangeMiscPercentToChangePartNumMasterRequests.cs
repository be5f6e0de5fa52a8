namespace Jalnotec.WIS.Epicor.Epicor10SalesOrderService {
    using System;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ChangeMiscPercent", WrapperNamespace="Erp:BO:SalesOrder", IsWrapped=true)]
    public class ChangeMiscPercentRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=0)]
        public global::Jalnotec.WIS.Epicor.Epicor10SalesOrderService.SalesOrderTableset ds;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=1)]
        public string tableName;
        
        public ChangeMiscPercentRequest() {
        }
        
        public ChangeMiscPercentRequest(global::Jalnotec.WIS.Epicor.Epicor10SalesOrderService.SalesOrderTableset ds, string tableName) {
            this.ds = ds;
            this.tableName = tableName;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ChangeNeedByDate", WrapperNamespace="Erp:BO:SalesOrder", IsWrapped=true)]
    public class ChangeNeedByDateRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=0)]
        public global::Jalnotec.WIS.Epicor.Epicor10SalesOrderService.SalesOrderTableset ds;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=1)]
        public string cTableName;
        
        public ChangeNeedByDateRequest() {
        }
        
        public ChangeNeedByDateRequest(global::Jalnotec.WIS.Epicor.Epicor10SalesOrderService.SalesOrderTableset ds, string cTableName) {
            this.ds = ds;
            this.cTableName = cTableName;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ChangeOrderRelBuyToOrder", WrapperNamespace="Erp:BO:SalesOrder", IsWrapped=true)]
    public class ChangeOrderRelBuyToOrderRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=0)]
        public bool ipBuyToOrder;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=1)]
        public global::Jalnotec.WIS.Epicor.Epicor10SalesOrderService.SalesOrderTableset ds;
        
        public ChangeOrderRelBuyToOrderRequest() {
        }
        
        public ChangeOrderRelBuyToOrderRequest(bool ipBuyToOrder, global::Jalnotec.WIS.Epicor.Epicor10SalesOrderService.SalesOrderTableset ds) {
            this.ipBuyToOrder = ipBuyToOrder;
            this.ds = ds;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ChangeOrderRelDropShip", WrapperNamespace="Erp:BO:SalesOrder", IsWrapped=true)]
    public class ChangeOrderRelDropShipRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=0)]
        public bool ipDropShip;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=1)]
        public global::Jalnotec.WIS.Epicor.Epicor10SalesOrderService.SalesOrderTableset ds;
        
        public ChangeOrderRelDropShipRequest() {
        }
        
        public ChangeOrderRelDropShipRequest(bool ipDropShip, global::Jalnotec.WIS.Epicor.Epicor10SalesOrderService.SalesOrderTableset ds) {
            this.ipDropShip = ipDropShip;
            this.ds = ds;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ChangeOrderRelMarkForNum", WrapperNamespace="Erp:BO:SalesOrder", IsWrapped=true)]
    public class ChangeOrderRelMarkForNumRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=0)]
        public string ProposedMarkForNum;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=1)]
        public global::Jalnotec.WIS.Epicor.Epicor10SalesOrderService.SalesOrderTableset ds;
        
        public ChangeOrderRelMarkForNumRequest() {
        }
        
        public ChangeOrderRelMarkForNumRequest(string ProposedMarkForNum, global::Jalnotec.WIS.Epicor.Epicor10SalesOrderService.SalesOrderTableset ds) {
            this.ProposedMarkForNum = ProposedMarkForNum;
            this.ds = ds;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ChangeOrderRelMFCustID", WrapperNamespace="Erp:BO:SalesOrder", IsWrapped=true)]
    public class ChangeOrderRelMFCustIDRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=0)]
        public string ipMFCustID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=1)]
        public global::Jalnotec.WIS.Epicor.Epicor10SalesOrderService.SalesOrderTableset ds;
        
        public ChangeOrderRelMFCustIDRequest() {
        }
        
        public ChangeOrderRelMFCustIDRequest(string ipMFCustID, global::Jalnotec.WIS.Epicor.Epicor10SalesOrderService.SalesOrderTableset ds) {
            this.ipMFCustID = ipMFCustID;
            this.ds = ds;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ChangeOrderRelShipToCustID", WrapperNamespace="Erp:BO:SalesOrder", IsWrapped=true)]
    public class ChangeOrderRelShipToCustIDRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=0)]
        public string iShipToCustID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=1)]
        public global::Jalnotec.WIS.Epicor.Epicor10SalesOrderService.SalesOrderTableset ds;
        
        public ChangeOrderRelShipToCustIDRequest() {
        }
        
        public ChangeOrderRelShipToCustIDRequest(string iShipToCustID, global::Jalnotec.WIS.Epicor.Epicor10SalesOrderService.SalesOrderTableset ds) {
            this.iShipToCustID = iShipToCustID;
            this.ds = ds;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ChangeOrderRelVendorID", WrapperNamespace="Erp:BO:SalesOrder", IsWrapped=true)]
    public class ChangeOrderRelVendorIDRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=0)]
        public string ipVendorID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=1)]
        public global::Jalnotec.WIS.Epicor.Epicor10SalesOrderService.SalesOrderTableset ds;
        
        public ChangeOrderRelVendorIDRequest() {
        }
        
        public ChangeOrderRelVendorIDRequest(string ipVendorID, global::Jalnotec.WIS.Epicor.Epicor10SalesOrderService.SalesOrderTableset ds) {
            this.ipVendorID = ipVendorID;
            this.ds = ds;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ChangePartNum", WrapperNamespace="Erp:BO:SalesOrder", IsWrapped=true)]
    public class ChangePartNumRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=0)]
        public global::Jalnotec.WIS.Epicor.Epicor10SalesOrderService.SalesOrderTableset ds;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=1)]
        public bool lSubstitutePartsExist;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=2)]
        public string uomCode;
        
        public ChangePartNumRequest() {
        }
        
        public ChangePartNumRequest(global::Jalnotec.WIS.Epicor.Epicor10SalesOrderService.SalesOrderTableset ds, bool lSubstitutePartsExist, string uomCode) {
            this.ds = ds;
            this.lSubstitutePartsExist = lSubstitutePartsExist;
            this.uomCode = uomCode;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ChangePartNumMaster", WrapperNamespace="Erp:BO:SalesOrder", IsWrapped=true)]
    public class ChangePartNumMasterRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=0)]
        public string partNum;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=1)]
        public bool lSubstitutePartExist;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=2)]
        public bool lIsPhantom;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=3)]
        public string uomCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=4)]
        public System.Guid SysRowID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=5)]
        public string rowType;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=6)]
        public bool salesKitView;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=7)]
        public bool removeKitComponents;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=8)]
        public bool suppressUserPrompts;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=9)]
        public bool getPartXRefInfo;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=10)]
        public bool checkPartRevisionChange;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=11)]
        public bool checkChangeKitParent;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:SalesOrder", Order=12)]
        public global::Jalnotec.WIS.Epicor.Epicor10SalesOrderService.SalesOrderTableset ds;
        
        public ChangePartNumMasterRequest() {
        }
        
        public ChangePartNumMasterRequest(string partNum, bool lSubstitutePartExist, bool lIsPhantom, string uomCode, System.Guid SysRowID, string rowType, bool salesKitView, bool removeKitComponents, bool suppressUserPrompts, bool getPartXRefInfo, bool checkPartRevisionChange, bool checkChangeKitParent, global::Jalnotec.WIS.Epicor.Epicor10SalesOrderService.SalesOrderTableset ds) {
            this.partNum = partNum;
            this.lSubstitutePartExist = lSubstitutePartExist;
            this.lIsPhantom = lIsPhantom;
            this.uomCode = uomCode;
            this.SysRowID = SysRowID;
            this.rowType = rowType;
            this.salesKitView = salesKitView;
            this.removeKitComponents = removeKitComponents;
            this.suppressUserPrompts = suppressUserPrompts;
            this.getPartXRefInfo = getPartXRefInfo;
            this.checkPartRevisionChange = checkPartRevisionChange;
            this.checkChangeKitParent = checkChangeKitParent;
            this.ds = ds;
        }
    }
}
