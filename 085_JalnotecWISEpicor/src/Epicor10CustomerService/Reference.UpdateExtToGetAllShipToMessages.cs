#pragma warning disable 1591

namespace Jalnotec.WIS.Epicor.Epicor10CustomerService {
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UpdateExt", WrapperNamespace="Erp:BO:Customer", IsWrapped=true)]
    public class UpdateExtRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=0)]
        public Jalnotec.WIS.Epicor.Epicor10CustomerService.UpdExtCustomerTableset ds;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=1)]
        public bool continueProcessingOnError;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=2)]
        public bool rollbackParentOnChildError;
        
        public UpdateExtRequest() {
        }
        
        public UpdateExtRequest(Jalnotec.WIS.Epicor.Epicor10CustomerService.UpdExtCustomerTableset ds, bool continueProcessingOnError, bool rollbackParentOnChildError) {
            this.ds = ds;
            this.continueProcessingOnError = continueProcessingOnError;
            this.rollbackParentOnChildError = rollbackParentOnChildError;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UpdateExtResponse", WrapperNamespace="Erp:BO:Customer", IsWrapped=true)]
    public class UpdateExtResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=0)]
        public Jalnotec.WIS.Epicor.Epicor10CustomerService.BOUpdErrorTableset UpdateExtResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=1)]
        public Jalnotec.WIS.Epicor.Epicor10CustomerService.UpdExtCustomerTableset ds;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=2)]
        public bool errorsOccurred;
        
        public UpdateExtResponse() {
        }
        
        public UpdateExtResponse(Jalnotec.WIS.Epicor.Epicor10CustomerService.BOUpdErrorTableset UpdateExtResult, Jalnotec.WIS.Epicor.Epicor10CustomerService.UpdExtCustomerTableset ds, bool errorsOccurred) {
            this.UpdateExtResult = UpdateExtResult;
            this.ds = ds;
            this.errorsOccurred = errorsOccurred;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ChangeCustDfltInvoiceType", WrapperNamespace="Erp:BO:Customer", IsWrapped=true)]
    public class ChangeCustDfltInvoiceTypeRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=0)]
        public string ipInvoiceType;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=1)]
        public Jalnotec.WIS.Epicor.Epicor10CustomerService.CustomerTableset ds;
        
        public ChangeCustDfltInvoiceTypeRequest() {
        }
        
        public ChangeCustDfltInvoiceTypeRequest(string ipInvoiceType, Jalnotec.WIS.Epicor.Epicor10CustomerService.CustomerTableset ds) {
            this.ipInvoiceType = ipInvoiceType;
            this.ds = ds;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ChangeCustomerChargeCode", WrapperNamespace="Erp:BO:Customer", IsWrapped=true)]
    public class ChangeCustomerChargeCodeRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=0)]
        public string ipChargeCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=1)]
        public Jalnotec.WIS.Epicor.Epicor10CustomerService.CustomerTableset ds;
        
        public ChangeCustomerChargeCodeRequest() {
        }
        
        public ChangeCustomerChargeCodeRequest(string ipChargeCode, Jalnotec.WIS.Epicor.Epicor10CustomerService.CustomerTableset ds) {
            this.ipChargeCode = ipChargeCode;
            this.ds = ds;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ChangeCustomerFinCharges", WrapperNamespace="Erp:BO:Customer", IsWrapped=true)]
    public class ChangeCustomerFinChargesRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=0)]
        public bool ipFinCharges;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=1)]
        public Jalnotec.WIS.Epicor.Epicor10CustomerService.CustomerTableset ds;
        
        public ChangeCustomerFinChargesRequest() {
        }
        
        public ChangeCustomerFinChargesRequest(bool ipFinCharges, Jalnotec.WIS.Epicor.Epicor10CustomerService.CustomerTableset ds) {
            this.ipFinCharges = ipFinCharges;
            this.ds = ds;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ChangeCustomerReminderGroup", WrapperNamespace="Erp:BO:Customer", IsWrapped=true)]
    public class ChangeCustomerReminderGroupRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=0)]
        public string ipReminderCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=1)]
        public Jalnotec.WIS.Epicor.Epicor10CustomerService.CustomerTableset ds;
        
        public ChangeCustomerReminderGroupRequest() {
        }
        
        public ChangeCustomerReminderGroupRequest(string ipReminderCode, Jalnotec.WIS.Epicor.Epicor10CustomerService.CustomerTableset ds) {
            this.ipReminderCode = ipReminderCode;
            this.ds = ds;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ChangeDeferredRev", WrapperNamespace="Erp:BO:Customer", IsWrapped=true)]
    public class ChangeDeferredRevRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=0)]
        public bool ipDeferredRev;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=1)]
        public Jalnotec.WIS.Epicor.Epicor10CustomerService.CustomerTableset ds;
        
        public ChangeDeferredRevRequest() {
        }
        
        public ChangeDeferredRevRequest(bool ipDeferredRev, Jalnotec.WIS.Epicor.Epicor10CustomerService.CustomerTableset ds) {
            this.ipDeferredRev = ipDeferredRev;
            this.ds = ds;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ChangeListCode", WrapperNamespace="Erp:BO:Customer", IsWrapped=true)]
    public class ChangeListCodeRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=0)]
        public string listCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=1)]
        public string tableName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=2)]
        public Jalnotec.WIS.Epicor.Epicor10CustomerService.CustomerTableset ds;
        
        public ChangeListCodeRequest() {
        }
        
        public ChangeListCodeRequest(string listCode, string tableName, Jalnotec.WIS.Epicor.Epicor10CustomerService.CustomerTableset ds) {
            this.listCode = listCode;
            this.tableName = tableName;
            this.ds = ds;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ChangeRACode", WrapperNamespace="Erp:BO:Customer", IsWrapped=true)]
    public class ChangeRACodeRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=0)]
        public string ipRACode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=1)]
        public Jalnotec.WIS.Epicor.Epicor10CustomerService.CustomerTableset ds;
        
        public ChangeRACodeRequest() {
        }
        
        public ChangeRACodeRequest(string ipRACode, Jalnotec.WIS.Epicor.Epicor10CustomerService.CustomerTableset ds) {
            this.ipRACode = ipRACode;
            this.ds = ds;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CheckRUCResponse", WrapperNamespace="Erp:BO:Customer", IsWrapped=true)]
    public class CheckRUCResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=0)]
        public string opMessage;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=1)]
        public Jalnotec.WIS.Epicor.Epicor10CustomerService.CustomerTableset ds;
        
        public CheckRUCResponse() {
        }
        
        public CheckRUCResponse(string opMessage, Jalnotec.WIS.Epicor.Epicor10CustomerService.CustomerTableset ds) {
            this.opMessage = opMessage;
            this.ds = ds;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CheckVATFormat", WrapperNamespace="Erp:BO:Customer", IsWrapped=true)]
    public class CheckVATFormatRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=0)]
        public string tableName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=1)]
        public Jalnotec.WIS.Epicor.Epicor10CustomerService.CustomerTableset ds;
        
        public CheckVATFormatRequest() {
        }
        
        public CheckVATFormatRequest(string tableName, Jalnotec.WIS.Epicor.Epicor10CustomerService.CustomerTableset ds) {
            this.tableName = tableName;
            this.ds = ds;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CheckVATFormatResponse", WrapperNamespace="Erp:BO:Customer", IsWrapped=true)]
    public class CheckVATFormatResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=0)]
        public string opMessage;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=1)]
        public Jalnotec.WIS.Epicor.Epicor10CustomerService.CustomerTableset ds;
        
        public CheckVATFormatResponse() {
        }
        
        public CheckVATFormatResponse(string opMessage, Jalnotec.WIS.Epicor.Epicor10CustomerService.CustomerTableset ds) {
            this.opMessage = opMessage;
            this.ds = ds;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ChgCountry", WrapperNamespace="Erp:BO:Customer", IsWrapped=true)]
    public class ChgCountryRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=0)]
        public Jalnotec.WIS.Epicor.Epicor10CustomerService.CustomerTableset ds;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=1)]
        public string tableName;
        
        public ChgCountryRequest() {
        }
        
        public ChgCountryRequest(Jalnotec.WIS.Epicor.Epicor10CustomerService.CustomerTableset ds, string tableName) {
            this.ds = ds;
            this.tableName = tableName;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ChgGlobalCust", WrapperNamespace="Erp:BO:Customer", IsWrapped=true)]
    public class ChgGlobalCustRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=0)]
        public bool ProposedGlobalCust;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=1)]
        public Jalnotec.WIS.Epicor.Epicor10CustomerService.CustomerTableset ds;
        
        public ChgGlobalCustRequest() {
        }
        
        public ChgGlobalCustRequest(bool ProposedGlobalCust, Jalnotec.WIS.Epicor.Epicor10CustomerService.CustomerTableset ds) {
            this.ProposedGlobalCust = ProposedGlobalCust;
            this.ds = ds;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ChgICTrader", WrapperNamespace="Erp:BO:Customer", IsWrapped=true)]
    public class ChgICTraderRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=0)]
        public bool ProposedICTrader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=1)]
        public Jalnotec.WIS.Epicor.Epicor10CustomerService.CustomerTableset ds;
        
        public ChgICTraderRequest() {
        }
        
        public ChgICTraderRequest(bool ProposedICTrader, Jalnotec.WIS.Epicor.Epicor10CustomerService.CustomerTableset ds) {
            this.ProposedICTrader = ProposedICTrader;
            this.ds = ds;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DeleteBTAddress", WrapperNamespace="Erp:BO:Customer", IsWrapped=true)]
    public class DeleteBTAddressRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=0)]
        public Jalnotec.WIS.Epicor.Epicor10CustomerService.CustomerTableset ds;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=1)]
        public int custNum;
        
        public DeleteBTAddressRequest() {
        }

        public DeleteBTAddressRequest(Jalnotec.WIS.Epicor.Epicor10CustomerService.CustomerTableset ds, int custNum) {
            this.ds = ds;
            this.custNum = custNum;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ETCAfterAddrVal", WrapperNamespace="Erp:BO:Customer", IsWrapped=true)]
    public class ETCAfterAddrValRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=0)]
        public Jalnotec.WIS.Epicor.Epicor10CustomerService.CustomerTableset ds;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=1)]
        public Jalnotec.WIS.Epicor.Epicor10CustomerService.ETCAddrValidationTableset ds1;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=2)]
        public int CustNum;
        
        public ETCAfterAddrValRequest() {
        }
        
        public ETCAfterAddrValRequest(Jalnotec.WIS.Epicor.Epicor10CustomerService.CustomerTableset ds, Jalnotec.WIS.Epicor.Epicor10CustomerService.ETCAddrValidationTableset ds1, int CustNum) {
            this.ds = ds;
            this.ds1 = ds1;
            this.CustNum = CustNum;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ETCValidateAddressResponse", WrapperNamespace="Erp:BO:Customer", IsWrapped=true)]
    public class ETCValidateAddressResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=0)]
        public Jalnotec.WIS.Epicor.Epicor10CustomerService.ETCAddrValidationTableset ETCValidateAddressResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=1)]
        public bool StatusFlag;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=2)]
        public bool ErrorFlag;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=3)]
        public string ErrorMsg;
        
        public ETCValidateAddressResponse() {
        }
        
        public ETCValidateAddressResponse(Jalnotec.WIS.Epicor.Epicor10CustomerService.ETCAddrValidationTableset ETCValidateAddressResult, bool StatusFlag, bool ErrorFlag, string ErrorMsg) {
            this.ETCValidateAddressResult = ETCValidateAddressResult;
            this.StatusFlag = StatusFlag;
            this.ErrorFlag = ErrorFlag;
            this.ErrorMsg = ErrorMsg;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetAllShipTo", WrapperNamespace="Erp:BO:Customer", IsWrapped=true)]
    public class GetAllShipToRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=0)]
        public int custNum;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=1)]
        public Jalnotec.WIS.Epicor.Epicor10CustomerService.CustomerTableset ds;
        
        public GetAllShipToRequest() {
        }
        
        public GetAllShipToRequest(int custNum, Jalnotec.WIS.Epicor.Epicor10CustomerService.CustomerTableset ds) {
            this.custNum = custNum;
            this.ds = ds;
        }
    }
}

#pragma warning restore 1591
