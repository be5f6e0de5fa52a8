namespace Jalnotec.WIS.Epicor.Epicor10CustomerService {
    using System.Xml.Serialization;
    using System.Diagnostics;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.ServiceModel;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="OnChangeofShipToAddr", WrapperNamespace="Erp:BO:Customer", IsWrapped=true)]
    public partial class OnChangeofShipToAddrRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=0)]
        public Jalnotec.WIS.Epicor.Epicor10CustomerService.CustomerTableset ds;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=1)]
        public int CustNum;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=2)]
        public string ShipToNum;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=3)]
        public string ProposedVal;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=4)]
        public string AddrField;
        
        public OnChangeofShipToAddrRequest() {
        }
        
        public OnChangeofShipToAddrRequest(Jalnotec.WIS.Epicor.Epicor10CustomerService.CustomerTableset ds, int CustNum, string ShipToNum, string ProposedVal, string AddrField) {
            this.ds = ds;
            this.CustNum = CustNum;
            this.ShipToNum = ShipToNum;
            this.ProposedVal = ProposedVal;
            this.AddrField = AddrField;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="OnChangeShipToTaxRegion", WrapperNamespace="Erp:BO:Customer", IsWrapped=true)]
    public partial class OnChangeShipToTaxRegionRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=0)]
        public Jalnotec.WIS.Epicor.Epicor10CustomerService.CustomerTableset ds;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=1)]
        public string iProposedTaxRgnCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=2)]
        public int iCustNum;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=3)]
        public string iShipToNum;
        
        public OnChangeShipToTaxRegionRequest() {
        }
        
        public OnChangeShipToTaxRegionRequest(Jalnotec.WIS.Epicor.Epicor10CustomerService.CustomerTableset ds, string iProposedTaxRgnCode, int iCustNum, string iShipToNum) {
            this.ds = ds;
            this.iProposedTaxRgnCode = iProposedTaxRgnCode;
            this.iCustNum = iCustNum;
            this.iShipToNum = iShipToNum;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="OnChangeVendorID", WrapperNamespace="Erp:BO:Customer", IsWrapped=true)]
    public partial class OnChangeVendorIDRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=0)]
        public Jalnotec.WIS.Epicor.Epicor10CustomerService.CustomerTableset ds;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=1)]
        public string iProposedVendorID;
        
        public OnChangeVendorIDRequest() {
        }
        
        public OnChangeVendorIDRequest(Jalnotec.WIS.Epicor.Epicor10CustomerService.CustomerTableset ds, string iProposedVendorID) {
            this.ds = ds;
            this.iProposedVendorID = iProposedVendorID;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="PreLinkGlbCustBillTo", WrapperNamespace="Erp:BO:Customer", IsWrapped=true)]
    public partial class PreLinkGlbCustBillToRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=0)]
        public string glbCompany;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=1)]
        public int glbCustNum;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=2)]
        public Jalnotec.WIS.Epicor.Epicor10CustomerService.GlbCustomerTableset ds;
        
        public PreLinkGlbCustBillToRequest() {
        }
        
        public PreLinkGlbCustBillToRequest(string glbCompany, int glbCustNum, Jalnotec.WIS.Epicor.Epicor10CustomerService.GlbCustomerTableset ds) {
            this.glbCompany = glbCompany;
            this.glbCustNum = glbCustNum;
            this.ds = ds;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="PreLinkGlbCustBillToResponse", WrapperNamespace="Erp:BO:Customer", IsWrapped=true)]
    public partial class PreLinkGlbCustBillToResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=0)]
        public Jalnotec.WIS.Epicor.Epicor10CustomerService.GlbCustomerTableset ds;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=1)]
        public string vMessage;
        
        public PreLinkGlbCustBillToResponse() {
        }
        
        public PreLinkGlbCustBillToResponse(Jalnotec.WIS.Epicor.Epicor10CustomerService.GlbCustomerTableset ds, string vMessage) {
            this.ds = ds;
            this.vMessage = vMessage;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="PreLinkGlbCustomer", WrapperNamespace="Erp:BO:Customer", IsWrapped=true)]
    public partial class PreLinkGlbCustomerRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=0)]
        public string glbCompany;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=1)]
        public int glbCustNum;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=2)]
        public Jalnotec.WIS.Epicor.Epicor10CustomerService.GlbCustomerTableset ds;
        
        public PreLinkGlbCustomerRequest() {
        }
        
        public PreLinkGlbCustomerRequest(string glbCompany, int glbCustNum, Jalnotec.WIS.Epicor.Epicor10CustomerService.GlbCustomerTableset ds) {
            this.glbCompany = glbCompany;
            this.glbCustNum = glbCustNum;
            this.ds = ds;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="PreLinkGlbCustomerResponse", WrapperNamespace="Erp:BO:Customer", IsWrapped=true)]
    public partial class PreLinkGlbCustomerResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=0)]
        public Jalnotec.WIS.Epicor.Epicor10CustomerService.GlbCustomerTableset ds;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=1)]
        public string vMessage;
        
        public PreLinkGlbCustomerResponse() {
        }
        
        public PreLinkGlbCustomerResponse(Jalnotec.WIS.Epicor.Epicor10CustomerService.GlbCustomerTableset ds, string vMessage) {
            this.ds = ds;
            this.vMessage = vMessage;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="PreLinkGlbShipTo", WrapperNamespace="Erp:BO:Customer", IsWrapped=true)]
    public partial class PreLinkGlbShipToRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=0)]
        public string glbCompany;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=1)]
        public int glbCustNum;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=2)]
        public string glbShipToNum;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=3)]
        public Jalnotec.WIS.Epicor.Epicor10CustomerService.GlbCustomerTableset ds;
        
        public PreLinkGlbShipToRequest() {
        }
        
        public PreLinkGlbShipToRequest(string glbCompany, int glbCustNum, string glbShipToNum, Jalnotec.WIS.Epicor.Epicor10CustomerService.GlbCustomerTableset ds) {
            this.glbCompany = glbCompany;
            this.glbCustNum = glbCustNum;
            this.glbShipToNum = glbShipToNum;
            this.ds = ds;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="PreLinkGlbShipToResponse", WrapperNamespace="Erp:BO:Customer", IsWrapped=true)]
    public partial class PreLinkGlbShipToResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=0)]
        public Jalnotec.WIS.Epicor.Epicor10CustomerService.GlbCustomerTableset ds;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=1)]
        public string vMessage;
        
        public PreLinkGlbShipToResponse() {
        }
        
        public PreLinkGlbShipToResponse(Jalnotec.WIS.Epicor.Epicor10CustomerService.GlbCustomerTableset ds, string vMessage) {
            this.ds = ds;
            this.vMessage = vMessage;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SetUPSQVEnable", WrapperNamespace="Erp:BO:Customer", IsWrapped=true)]
    public partial class SetUPSQVEnableRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=0)]
        public bool ipQVEnable;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=1)]
        public bool ipUpdCustUPS;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=2)]
        public bool ipUPDShipToUPS;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=3)]
        public Jalnotec.WIS.Epicor.Epicor10CustomerService.CustomerTableset ds;
        
        public SetUPSQVEnableRequest() {
        }
        
        public SetUPSQVEnableRequest(bool ipQVEnable, bool ipUpdCustUPS, bool ipUPDShipToUPS, Jalnotec.WIS.Epicor.Epicor10CustomerService.CustomerTableset ds) {
            this.ipQVEnable = ipQVEnable;
            this.ipUpdCustUPS = ipUpdCustUPS;
            this.ipUPDShipToUPS = ipUPDShipToUPS;
            this.ds = ds;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UpdateECCCustomer", WrapperNamespace="Erp:BO:Customer", IsWrapped=true)]
    public partial class UpdateECCCustomerRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=0)]
        public Jalnotec.WIS.Epicor.Epicor10CustomerService.CustomerTableset ds;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=1)]
        public string updateShipTo;
        
        public UpdateECCCustomerRequest() {
        }
        
        public UpdateECCCustomerRequest(Jalnotec.WIS.Epicor.Epicor10CustomerService.CustomerTableset ds, string updateShipTo) {
            this.ds = ds;
            this.updateShipTo = updateShipTo;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ShipToETCAfterAddrVal", WrapperNamespace="Erp:BO:Customer", IsWrapped=true)]
    public partial class ShipToETCAfterAddrValRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=0)]
        public Jalnotec.WIS.Epicor.Epicor10CustomerService.ETCAddrValidationTableset ds;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=1)]
        public Jalnotec.WIS.Epicor.Epicor10CustomerService.CustomerTableset ds1;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=2)]
        public int ipCustNum;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=3)]
        public string ipShipToNum;
        
        public ShipToETCAfterAddrValRequest() {
        }
        
        public ShipToETCAfterAddrValRequest(Jalnotec.WIS.Epicor.Epicor10CustomerService.ETCAddrValidationTableset ds, Jalnotec.WIS.Epicor.Epicor10CustomerService.CustomerTableset ds1, int ipCustNum, string ipShipToNum) {
            this.ds = ds;
            this.ds1 = ds1;
            this.ipCustNum = ipCustNum;
            this.ipShipToNum = ipShipToNum;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ShipToETCValAddr", WrapperNamespace="Erp:BO:Customer", IsWrapped=true)]
    public partial class ShipToETCValAddrRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=0)]
        public int CustNum;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=1)]
        public string ShipToNum;
        
        public ShipToETCValAddrRequest() {
        }
        
        public ShipToETCValAddrRequest(int CustNum, string ShipToNum) {
            this.CustNum = CustNum;
            this.ShipToNum = ShipToNum;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ShipToETCValAddrResponse", WrapperNamespace="Erp:BO:Customer", IsWrapped=true)]
    public partial class ShipToETCValAddrResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=0)]
        public Jalnotec.WIS.Epicor.Epicor10CustomerService.ETCAddrValidationTableset ShipToETCValAddrResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=1)]
        public bool StatusFlag;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=2)]
        public bool ErrorFlag;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=3)]
        public string ErrorMsg;
        
        public ShipToETCValAddrResponse() {
        }
        
        public ShipToETCValAddrResponse(Jalnotec.WIS.Epicor.Epicor10CustomerService.ETCAddrValidationTableset ShipToETCValAddrResult, bool StatusFlag, bool ErrorFlag, string ErrorMsg) {
            this.ShipToETCValAddrResult = ShipToETCValAddrResult;
            this.StatusFlag = StatusFlag;
            this.ErrorFlag = ErrorFlag;
            this.ErrorMsg = ErrorMsg;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SkipGlbCustomer", WrapperNamespace="Erp:BO:Customer", IsWrapped=true)]
    public partial class SkipGlbCustomerRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=0)]
        public string glbCompany;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=1)]
        public int glbCustNum;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=2)]
        public Jalnotec.WIS.Epicor.Epicor10CustomerService.GlbCustomerTableset ds;
        
        public SkipGlbCustomerRequest() {
        }
        
        public SkipGlbCustomerRequest(string glbCompany, int glbCustNum, Jalnotec.WIS.Epicor.Epicor10CustomerService.GlbCustomerTableset ds) {
            this.glbCompany = glbCompany;
            this.glbCustNum = glbCustNum;
            this.ds = ds;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UnlinkGlbCustomer", WrapperNamespace="Erp:BO:Customer", IsWrapped=true)]
    public partial class UnlinkGlbCustomerRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=0)]
        public string glbCompany;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=1)]
        public int glbCustNum;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=2)]
        public Jalnotec.WIS.Epicor.Epicor10CustomerService.GlbCustomerTableset ds;
        
        public UnlinkGlbCustomerRequest() {
        }
        
        public UnlinkGlbCustomerRequest(string glbCompany, int glbCustNum, Jalnotec.WIS.Epicor.Epicor10CustomerService.GlbCustomerTableset ds) {
            this.glbCompany = glbCompany;
            this.glbCustNum = glbCustNum;
            this.ds = ds;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UnlinkGlbCustomerResponse", WrapperNamespace="Erp:BO:Customer", IsWrapped=true)]
    public partial class UnlinkGlbCustomerResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=0)]
        public Jalnotec.WIS.Epicor.Epicor10CustomerService.CustomerTableset UnlinkGlbCustomerResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=1)]
        public Jalnotec.WIS.Epicor.Epicor10CustomerService.GlbCustomerTableset ds;
        
        public UnlinkGlbCustomerResponse() {
        }
        
        public UnlinkGlbCustomerResponse(Jalnotec.WIS.Epicor.Epicor10CustomerService.CustomerTableset UnlinkGlbCustomerResult, Jalnotec.WIS.Epicor.Epicor10CustomerService.GlbCustomerTableset ds) {
            this.UnlinkGlbCustomerResult = UnlinkGlbCustomerResult;
            this.ds = ds;
        }
    }
}
