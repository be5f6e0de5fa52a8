namespace Jalnotec.WIS.Epicor.Epicor10CustomerService {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetCompanyDataForMandateResponse", WrapperNamespace="Erp:BO:Customer", IsWrapped=true)]
    public class GetCompanyDataForMandateResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=0)]
        public string name;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=1)]
        public string address1;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=2)]
        public string address2;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=3)]
        public string address3;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=4)]
        public string city;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=5)]
        public string zip;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=6)]
        public int countrynum;
        
        public GetCompanyDataForMandateResponse() {
        }
        
        public GetCompanyDataForMandateResponse(
                    string name, 
                    string address1, 
                    string address2, 
                    string address3, 
                    string city, 
                    string zip, 
                    int countrynum) {
            this.name = name;
            this.address1 = address1;
            this.address2 = address2;
            this.address3 = address3;
            this.city = city;
            this.zip = zip;
            this.countrynum = countrynum;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetCustomerDataForMandateResponse", WrapperNamespace="Erp:BO:Customer", IsWrapped=true)]
    public class GetCustomerDataForMandateResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=0)]
        public string name;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=1)]
        public string address1;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=2)]
        public string address2;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=3)]
        public string address3;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=4)]
        public string city;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=5)]
        public string zip;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=6)]
        public int countrynum;
        
        public GetCustomerDataForMandateResponse() {
        }
        
        public GetCustomerDataForMandateResponse(
                    string name, 
                    string address1, 
                    string address2, 
                    string address3, 
                    string city, 
                    string zip, 
                    int countrynum) {
            this.name = name;
            this.address1 = address1;
            this.address2 = address2;
            this.address3 = address3;
            this.city = city;
            this.zip = zip;
            this.countrynum = countrynum;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetCustomerTerritory", WrapperNamespace="Erp:BO:Customer", IsWrapped=true)]
    public class GetCustomerTerritoryRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=0)]
        public Jalnotec.WIS.Epicor.Epicor10CustomerService.CustomerTableset ds;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=1)]
        public int custNum;
        
        public GetCustomerTerritoryRequest() {
        }
        
        public GetCustomerTerritoryRequest(Jalnotec.WIS.Epicor.Epicor10CustomerService.CustomerTableset ds, int custNum) {
            this.ds = ds;
            this.custNum = custNum;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetListCustom", WrapperNamespace="Erp:BO:Customer", IsWrapped=true)]
    public class GetListCustomRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=0)]
        public string whereClause;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=1)]
        public int pageSize;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=2)]
        public int absolutePage;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=3)]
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
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetListCustomResponse", WrapperNamespace="Erp:BO:Customer", IsWrapped=true)]
    public class GetListCustomResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=0)]
        public Jalnotec.WIS.Epicor.Epicor10CustomerService.CustomerListTableset GetListCustomResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=1)]
        public bool morePages;
        
        public GetListCustomResponse() {
        }
        
        public GetListCustomResponse(Jalnotec.WIS.Epicor.Epicor10CustomerService.CustomerListTableset GetListCustomResult, bool morePages) {
            this.GetListCustomResult = GetListCustomResult;
            this.morePages = morePages;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetListFromSelectedKeys", WrapperNamespace="Erp:BO:Customer", IsWrapped=true)]
    public class GetListFromSelectedKeysRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=0)]
        public Jalnotec.WIS.Epicor.Epicor10CustomerService.CustomerListTableset ds;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=1)]
        public int pageSize;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=2)]
        public int absolutePage;
        
        public GetListFromSelectedKeysRequest() {
        }
        
        public GetListFromSelectedKeysRequest(Jalnotec.WIS.Epicor.Epicor10CustomerService.CustomerListTableset ds, int pageSize, int absolutePage) {
            this.ds = ds;
            this.pageSize = pageSize;
            this.absolutePage = absolutePage;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetListFromSelectedKeysResponse", WrapperNamespace="Erp:BO:Customer", IsWrapped=true)]
    public class GetListFromSelectedKeysResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=0)]
        public Jalnotec.WIS.Epicor.Epicor10CustomerService.CustomerListTableset ds;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=1)]
        public bool morePages;
        
        public GetListFromSelectedKeysResponse() {
        }
        
        public GetListFromSelectedKeysResponse(Jalnotec.WIS.Epicor.Epicor10CustomerService.CustomerListTableset ds, bool morePages) {
            this.ds = ds;
            this.morePages = morePages;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetParentCustInfo", WrapperNamespace="Erp:BO:Customer", IsWrapped=true)]
    public class GetParentCustInfoRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=0)]
        public Jalnotec.WIS.Epicor.Epicor10CustomerService.CustomerTableset ds;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=1)]
        public int custNum;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="Erp:BO:Customer", Order=2)]
        public string parentCustID;
        
        public GetParentCustInfoRequest() {
        }
        
        public GetParentCustInfoRequest(Jalnotec.WIS.Epicor.Epicor10CustomerService.CustomerTableset ds, int custNum, string parentCustID) {
            this.ds = ds;
            this.custNum = custNum;
            this.parentCustID = parentCustID;
        }
    }
}
