namespace Jalnotec.WIS.Epicor.Epicor10CustomerService {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="Erp:BO:Customer", ConfigurationName="Epicor10CustomerService.CustomerSvcContract")]
    public interface CustomerSvcContract {
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/GetShipToTerritory", ReplyAction="Erp:BO:Customer/CustomerSvcContract/GetShipToTerritoryResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Jalnotec.WIS.Epicor.Epicor10CustomerService.EpicorFaultDetail), Action="Erp:BO:Customer/CustomerSvcContract/GetShipToTerritoryEpicorFaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        Jalnotec.WIS.Epicor.Epicor10CustomerService.GetShipToTerritoryResponse GetShipToTerritory(Jalnotec.WIS.Epicor.Epicor10CustomerService.GetShipToTerritoryRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/GetShipToTerritory", ReplyAction="Erp:BO:Customer/CustomerSvcContract/GetShipToTerritoryResponse")]
        System.Threading.Tasks.Task<Jalnotec.WIS.Epicor.Epicor10CustomerService.GetShipToTerritoryResponse> GetShipToTerritoryAsync(Jalnotec.WIS.Epicor.Epicor10CustomerService.GetShipToTerritoryRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/GlbCustomersExist", ReplyAction="Erp:BO:Customer/CustomerSvcContract/GlbCustomersExistResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Jalnotec.WIS.Epicor.Epicor10CustomerService.EpicorFaultDetail), Action="Erp:BO:Customer/CustomerSvcContract/GlbCustomersExistEpicorFaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="glbCustomersExist")]
        bool GlbCustomersExist();
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/GlbCustomersExist", ReplyAction="Erp:BO:Customer/CustomerSvcContract/GlbCustomersExistResponse")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="glbCustomersExist")]
        System.Threading.Tasks.Task<bool> GlbCustomersExistAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/LinkGlbCustBillTo", ReplyAction="Erp:BO:Customer/CustomerSvcContract/LinkGlbCustBillToResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Jalnotec.WIS.Epicor.Epicor10CustomerService.EpicorFaultDetail), Action="Erp:BO:Customer/CustomerSvcContract/LinkGlbCustBillToEpicorFaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        Jalnotec.WIS.Epicor.Epicor10CustomerService.LinkGlbCustBillToResponse LinkGlbCustBillTo(Jalnotec.WIS.Epicor.Epicor10CustomerService.LinkGlbCustBillToRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/LinkGlbCustBillTo", ReplyAction="Erp:BO:Customer/CustomerSvcContract/LinkGlbCustBillToResponse")]
        System.Threading.Tasks.Task<Jalnotec.WIS.Epicor.Epicor10CustomerService.LinkGlbCustBillToResponse> LinkGlbCustBillToAsync(Jalnotec.WIS.Epicor.Epicor10CustomerService.LinkGlbCustBillToRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/LinkGlbCustomer", ReplyAction="Erp:BO:Customer/CustomerSvcContract/LinkGlbCustomerResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Jalnotec.WIS.Epicor.Epicor10CustomerService.EpicorFaultDetail), Action="Erp:BO:Customer/CustomerSvcContract/LinkGlbCustomerEpicorFaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        Jalnotec.WIS.Epicor.Epicor10CustomerService.LinkGlbCustomerResponse LinkGlbCustomer(Jalnotec.WIS.Epicor.Epicor10CustomerService.LinkGlbCustomerRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/LinkGlbCustomer", ReplyAction="Erp:BO:Customer/CustomerSvcContract/LinkGlbCustomerResponse")]
        System.Threading.Tasks.Task<Jalnotec.WIS.Epicor.Epicor10CustomerService.LinkGlbCustomerResponse> LinkGlbCustomerAsync(Jalnotec.WIS.Epicor.Epicor10CustomerService.LinkGlbCustomerRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/LinkGlbShipTo", ReplyAction="Erp:BO:Customer/CustomerSvcContract/LinkGlbShipToResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Jalnotec.WIS.Epicor.Epicor10CustomerService.EpicorFaultDetail), Action="Erp:BO:Customer/CustomerSvcContract/LinkGlbShipToEpicorFaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        Jalnotec.WIS.Epicor.Epicor10CustomerService.LinkGlbShipToResponse LinkGlbShipTo(Jalnotec.WIS.Epicor.Epicor10CustomerService.LinkGlbShipToRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/LinkGlbShipTo", ReplyAction="Erp:BO:Customer/CustomerSvcContract/LinkGlbShipToResponse")]
        System.Threading.Tasks.Task<Jalnotec.WIS.Epicor.Epicor10CustomerService.LinkGlbShipToResponse> LinkGlbShipToAsync(Jalnotec.WIS.Epicor.Epicor10CustomerService.LinkGlbShipToRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/MoveOnePosition", ReplyAction="Erp:BO:Customer/CustomerSvcContract/MoveOnePositionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Jalnotec.WIS.Epicor.Epicor10CustomerService.EpicorFaultDetail), Action="Erp:BO:Customer/CustomerSvcContract/MoveOnePositionEpicorFaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        Jalnotec.WIS.Epicor.Epicor10CustomerService.CustomerTableset MoveOnePosition(int custNum, string shipToNum, int seqNum, string moveDir);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/MoveOnePosition", ReplyAction="Erp:BO:Customer/CustomerSvcContract/MoveOnePositionResponse")]
        System.Threading.Tasks.Task<Jalnotec.WIS.Epicor.Epicor10CustomerService.CustomerTableset> MoveOnePositionAsync(int custNum, string shipToNum, int seqNum, string moveDir);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/MoveOnePositionDisc", ReplyAction="Erp:BO:Customer/CustomerSvcContract/MoveOnePositionDiscResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Jalnotec.WIS.Epicor.Epicor10CustomerService.EpicorFaultDetail), Action="Erp:BO:Customer/CustomerSvcContract/MoveOnePositionDiscEpicorFaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        Jalnotec.WIS.Epicor.Epicor10CustomerService.CustomerTableset MoveOnePositionDisc(int custNum, string shipToNum, int seqNum, string moveDir);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/MoveOnePositionDisc", ReplyAction="Erp:BO:Customer/CustomerSvcContract/MoveOnePositionDiscResponse")]
        System.Threading.Tasks.Task<Jalnotec.WIS.Epicor.Epicor10CustomerService.CustomerTableset> MoveOnePositionDiscAsync(int custNum, string shipToNum, int seqNum, string moveDir);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/OnChangeAltShipTo", ReplyAction="Erp:BO:Customer/CustomerSvcContract/OnChangeAltShipToResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Jalnotec.WIS.Epicor.Epicor10CustomerService.EpicorFaultDetail), Action="Erp:BO:Customer/CustomerSvcContract/OnChangeAltShipToEpicorFaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        Jalnotec.WIS.Epicor.Epicor10CustomerService.OnChangeAltShipToResponse OnChangeAltShipTo(Jalnotec.WIS.Epicor.Epicor10CustomerService.OnChangeAltShipToRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/OnChangeAltShipTo", ReplyAction="Erp:BO:Customer/CustomerSvcContract/OnChangeAltShipToResponse")]
        System.Threading.Tasks.Task<Jalnotec.WIS.Epicor.Epicor10CustomerService.OnChangeAltShipToResponse> OnChangeAltShipToAsync(Jalnotec.WIS.Epicor.Epicor10CustomerService.OnChangeAltShipToRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/OnChangeCreditCardOrder", ReplyAction="Erp:BO:Customer/CustomerSvcContract/OnChangeCreditCardOrderResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Jalnotec.WIS.Epicor.Epicor10CustomerService.EpicorFaultDetail), Action="Erp:BO:Customer/CustomerSvcContract/OnChangeCreditCardOrderEpicorFaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        Jalnotec.WIS.Epicor.Epicor10CustomerService.OnChangeCreditCardOrderResponse OnChangeCreditCardOrder(Jalnotec.WIS.Epicor.Epicor10CustomerService.OnChangeCreditCardOrderRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/OnChangeCreditCardOrder", ReplyAction="Erp:BO:Customer/CustomerSvcContract/OnChangeCreditCardOrderResponse")]
        System.Threading.Tasks.Task<Jalnotec.WIS.Epicor.Epicor10CustomerService.OnChangeCreditCardOrderResponse> OnChangeCreditCardOrderAsync(Jalnotec.WIS.Epicor.Epicor10CustomerService.OnChangeCreditCardOrderRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/OnChangeCustBankPayMethod", ReplyAction="Erp:BO:Customer/CustomerSvcContract/OnChangeCustBankPayMethodResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Jalnotec.WIS.Epicor.Epicor10CustomerService.EpicorFaultDetail), Action="Erp:BO:Customer/CustomerSvcContract/OnChangeCustBankPayMethodEpicorFaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        Jalnotec.WIS.Epicor.Epicor10CustomerService.OnChangeCustBankPayMethodResponse OnChangeCustBankPayMethod(Jalnotec.WIS.Epicor.Epicor10CustomerService.OnChangeCustBankPayMethodRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/OnChangeCustBankPayMethod", ReplyAction="Erp:BO:Customer/CustomerSvcContract/OnChangeCustBankPayMethodResponse")]
        System.Threading.Tasks.Task<Jalnotec.WIS.Epicor.Epicor10CustomerService.OnChangeCustBankPayMethodResponse> OnChangeCustBankPayMethodAsync(Jalnotec.WIS.Epicor.Epicor10CustomerService.OnChangeCustBankPayMethodRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/OnChangeCustICPrimary", ReplyAction="Erp:BO:Customer/CustomerSvcContract/OnChangeCustICPrimaryResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Jalnotec.WIS.Epicor.Epicor10CustomerService.EpicorFaultDetail), Action="Erp:BO:Customer/CustomerSvcContract/OnChangeCustICPrimaryEpicorFaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        Jalnotec.WIS.Epicor.Epicor10CustomerService.OnChangeCustICPrimaryResponse OnChangeCustICPrimary(Jalnotec.WIS.Epicor.Epicor10CustomerService.OnChangeCustICPrimaryRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/OnChangeCustICPrimary", ReplyAction="Erp:BO:Customer/CustomerSvcContract/OnChangeCustICPrimaryResponse")]
        System.Threading.Tasks.Task<Jalnotec.WIS.Epicor.Epicor10CustomerService.OnChangeCustICPrimaryResponse> OnChangeCustICPrimaryAsync(Jalnotec.WIS.Epicor.Epicor10CustomerService.OnChangeCustICPrimaryRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/OnChangeCustomerTaxRegion", ReplyAction="Erp:BO:Customer/CustomerSvcContract/OnChangeCustomerTaxRegionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Jalnotec.WIS.Epicor.Epicor10CustomerService.EpicorFaultDetail), Action="Erp:BO:Customer/CustomerSvcContract/OnChangeCustomerTaxRegionEpicorFaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        Jalnotec.WIS.Epicor.Epicor10CustomerService.OnChangeCustomerTaxRegionResponse OnChangeCustomerTaxRegion(Jalnotec.WIS.Epicor.Epicor10CustomerService.OnChangeCustomerTaxRegionRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/OnChangeCustomerTaxRegion", ReplyAction="Erp:BO:Customer/CustomerSvcContract/OnChangeCustomerTaxRegionResponse")]
        System.Threading.Tasks.Task<Jalnotec.WIS.Epicor.Epicor10CustomerService.OnChangeCustomerTaxRegionResponse> OnChangeCustomerTaxRegionAsync(Jalnotec.WIS.Epicor.Epicor10CustomerService.OnChangeCustomerTaxRegionRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/OnChangeofAltBT", ReplyAction="Erp:BO:Customer/CustomerSvcContract/OnChangeofAltBTResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Jalnotec.WIS.Epicor.Epicor10CustomerService.EpicorFaultDetail), Action="Erp:BO:Customer/CustomerSvcContract/OnChangeofAltBTEpicorFaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        Jalnotec.WIS.Epicor.Epicor10CustomerService.OnChangeofAltBTResponse OnChangeofAltBT(Jalnotec.WIS.Epicor.Epicor10CustomerService.OnChangeofAltBTRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/OnChangeofAltBT", ReplyAction="Erp:BO:Customer/CustomerSvcContract/OnChangeofAltBTResponse")]
        System.Threading.Tasks.Task<Jalnotec.WIS.Epicor.Epicor10CustomerService.OnChangeofAltBTResponse> OnChangeofAltBTAsync(Jalnotec.WIS.Epicor.Epicor10CustomerService.OnChangeofAltBTRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/OnChangeofBankAccount", ReplyAction="Erp:BO:Customer/CustomerSvcContract/OnChangeofBankAccountResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Jalnotec.WIS.Epicor.Epicor10CustomerService.EpicorFaultDetail), Action="Erp:BO:Customer/CustomerSvcContract/OnChangeofBankAccountEpicorFaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        Jalnotec.WIS.Epicor.Epicor10CustomerService.OnChangeofBankAccountResponse OnChangeofBankAccount(Jalnotec.WIS.Epicor.Epicor10CustomerService.OnChangeofBankAccountRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/OnChangeofBankAccount", ReplyAction="Erp:BO:Customer/CustomerSvcContract/OnChangeofBankAccountResponse")]
        System.Threading.Tasks.Task<Jalnotec.WIS.Epicor.Epicor10CustomerService.OnChangeofBankAccountResponse> OnChangeofBankAccountAsync(Jalnotec.WIS.Epicor.Epicor10CustomerService.OnChangeofBankAccountRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/OnChangeofCustomerAddr", ReplyAction="Erp:BO:Customer/CustomerSvcContract/OnChangeofCustomerAddrResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Jalnotec.WIS.Epicor.Epicor10CustomerService.EpicorFaultDetail), Action="Erp:BO:Customer/CustomerSvcContract/OnChangeofCustomerAddrEpicorFaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        Jalnotec.WIS.Epicor.Epicor10CustomerService.OnChangeofCustomerAddrResponse OnChangeofCustomerAddr(Jalnotec.WIS.Epicor.Epicor10CustomerService.OnChangeofCustomerAddrRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/OnChangeofCustomerAddr", ReplyAction="Erp:BO:Customer/CustomerSvcContract/OnChangeofCustomerAddrResponse")]
        System.Threading.Tasks.Task<Jalnotec.WIS.Epicor.Epicor10CustomerService.OnChangeofCustomerAddrResponse> OnChangeofCustomerAddrAsync(Jalnotec.WIS.Epicor.Epicor10CustomerService.OnChangeofCustomerAddrRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/OnChangeofShipToAddr", ReplyAction="Erp:BO:Customer/CustomerSvcContract/OnChangeofShipToAddrResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Jalnotec.WIS.Epicor.Epicor10CustomerService.EpicorFaultDetail), Action="Erp:BO:Customer/CustomerSvcContract/OnChangeofShipToAddrEpicorFaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        Jalnotec.WIS.Epicor.Epicor10CustomerService.OnChangeofShipToAddrResponse OnChangeofShipToAddr(Jalnotec.WIS.Epicor.Epicor10CustomerService.OnChangeofShipToAddrRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/OnChangeofShipToAddr", ReplyAction="Erp:BO:Customer/CustomerSvcContract/OnChangeofShipToAddrResponse")]
        System.Threading.Tasks.Task<Jalnotec.WIS.Epicor.Epicor10CustomerService.OnChangeofShipToAddrResponse> OnChangeofShipToAddrAsync(Jalnotec.WIS.Epicor.Epicor10CustomerService.OnChangeofShipToAddrRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/OnChangeShipToTaxRegion", ReplyAction="Erp:BO:Customer/CustomerSvcContract/OnChangeShipToTaxRegionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Jalnotec.WIS.Epicor.Epicor10CustomerService.EpicorFaultDetail), Action="Erp:BO:Customer/CustomerSvcContract/OnChangeShipToTaxRegionEpicorFaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        Jalnotec.WIS.Epicor.Epicor10CustomerService.OnChangeShipToTaxRegionResponse OnChangeShipToTaxRegion(Jalnotec.WIS.Epicor.Epicor10CustomerService.OnChangeShipToTaxRegionRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/OnChangeShipToTaxRegion", ReplyAction="Erp:BO:Customer/CustomerSvcContract/OnChangeShipToTaxRegionResponse")]
        System.Threading.Tasks.Task<Jalnotec.WIS.Epicor.Epicor10CustomerService.OnChangeShipToTaxRegionResponse> OnChangeShipToTaxRegionAsync(Jalnotec.WIS.Epicor.Epicor10CustomerService.OnChangeShipToTaxRegionRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/OnChangeVendorID", ReplyAction="Erp:BO:Customer/CustomerSvcContract/OnChangeVendorIDResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Jalnotec.WIS.Epicor.Epicor10CustomerService.EpicorFaultDetail), Action="Erp:BO:Customer/CustomerSvcContract/OnChangeVendorIDEpicorFaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        Jalnotec.WIS.Epicor.Epicor10CustomerService.OnChangeVendorIDResponse OnChangeVendorID(Jalnotec.WIS.Epicor.Epicor10CustomerService.OnChangeVendorIDRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/OnChangeVendorID", ReplyAction="Erp:BO:Customer/CustomerSvcContract/OnChangeVendorIDResponse")]
        System.Threading.Tasks.Task<Jalnotec.WIS.Epicor.Epicor10CustomerService.OnChangeVendorIDResponse> OnChangeVendorIDAsync(Jalnotec.WIS.Epicor.Epicor10CustomerService.OnChangeVendorIDRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/OnMandateBankAccountChanging", ReplyAction="Erp:BO:Customer/CustomerSvcContract/OnMandateBankAccountChangingResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Jalnotec.WIS.Epicor.Epicor10CustomerService.EpicorFaultDetail), Action="Erp:BO:Customer/CustomerSvcContract/OnMandateBankAccountChangingEpicorFaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        void OnMandateBankAccountChanging(string bankAccountID);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/OnMandateBankAccountChanging", ReplyAction="Erp:BO:Customer/CustomerSvcContract/OnMandateBankAccountChangingResponse")]
        System.Threading.Tasks.Task OnMandateBankAccountChangingAsync(string bankAccountID);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/OnMandateDateChanging", ReplyAction="Erp:BO:Customer/CustomerSvcContract/OnMandateDateChangingResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Jalnotec.WIS.Epicor.Epicor10CustomerService.EpicorFaultDetail), Action="Erp:BO:Customer/CustomerSvcContract/OnMandateDateChangingEpicorFaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        void OnMandateDateChanging(System.Nullable<System.DateTime> dDateFrom, System.Nullable<System.DateTime> dDateTo);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/OnMandateDateChanging", ReplyAction="Erp:BO:Customer/CustomerSvcContract/OnMandateDateChangingResponse")]
        System.Threading.Tasks.Task OnMandateDateChangingAsync(System.Nullable<System.DateTime> dDateFrom, System.Nullable<System.DateTime> dDateTo);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/OnMandateSignedDateChanging", ReplyAction="Erp:BO:Customer/CustomerSvcContract/OnMandateSignedDateChangingResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Jalnotec.WIS.Epicor.Epicor10CustomerService.EpicorFaultDetail), Action="Erp:BO:Customer/CustomerSvcContract/OnMandateSignedDateChangingEpicorFaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        void OnMandateSignedDateChanging(System.Nullable<System.DateTime> signredDate);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/OnMandateSignedDateChanging", ReplyAction="Erp:BO:Customer/CustomerSvcContract/OnMandateSignedDateChangingResponse")]
        System.Threading.Tasks.Task OnMandateSignedDateChangingAsync(System.Nullable<System.DateTime> signredDate);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/OnMandateStatusChanging", ReplyAction="Erp:BO:Customer/CustomerSvcContract/OnMandateStatusChangingResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Jalnotec.WIS.Epicor.Epicor10CustomerService.EpicorFaultDetail), Action="Erp:BO:Customer/CustomerSvcContract/OnMandateStatusChangingEpicorFaultDetailFaul" +
            "t", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        void OnMandateStatusChanging(int custNum, string mandateReference, string paymentType, string mandateStatus);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/OnMandateStatusChanging", ReplyAction="Erp:BO:Customer/CustomerSvcContract/OnMandateStatusChangingResponse")]
        System.Threading.Tasks.Task OnMandateStatusChangingAsync(int custNum, string mandateReference, string paymentType, string mandateStatus);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/PreLinkGlbCustBillTo", ReplyAction="Erp:BO:Customer/CustomerSvcContract/PreLinkGlbCustBillToResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Jalnotec.WIS.Epicor.Epicor10CustomerService.EpicorFaultDetail), Action="Erp:BO:Customer/CustomerSvcContract/PreLinkGlbCustBillToEpicorFaultDetailFault" +
            "", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        Jalnotec.WIS.Epicor.Epicor10CustomerService.PreLinkGlbCustBillToResponse PreLinkGlbCustBillTo(Jalnotec.WIS.Epicor.Epicor10CustomerService.PreLinkGlbCustBillToRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/PreLinkGlbCustBillTo", ReplyAction="Erp:BO:Customer/CustomerSvcContract/PreLinkGlbCustBillToResponse")]
        System.Threading.Tasks.Task<Jalnotec.WIS.Epicor.Epicor10CustomerService.PreLinkGlbCustBillToResponse> PreLinkGlbCustBillToAsync(Jalnotec.WIS.Epicor.Epicor10CustomerService.PreLinkGlbCustBillToRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/PreLinkGlbCustomer", ReplyAction="Erp:BO:Customer/CustomerSvcContract/PreLinkGlbCustomerResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Jalnotec.WIS.Epicor.Epicor10CustomerService.EpicorFaultDetail), Action="Erp:BO:Customer/CustomerSvcContract/PreLinkGlbCustomerEpicorFaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        Jalnotec.WIS.Epicor.Epicor10CustomerService.PreLinkGlbCustomerResponse PreLinkGlbCustomer(Jalnotec.WIS.Epicor.Epicor10CustomerService.PreLinkGlbCustomerRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/PreLinkGlbCustomer", ReplyAction="Erp:BO:Customer/CustomerSvcContract/PreLinkGlbCustomerResponse")]
        System.Threading.Tasks.Task<Jalnotec.WIS.Epicor.Epicor10CustomerService.PreLinkGlbCustomerResponse> PreLinkGlbCustomerAsync(Jalnotec.WIS.Epicor.Epicor10CustomerService.PreLinkGlbCustomerRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/PreLinkGlbShipTo", ReplyAction="Erp:BO:Customer/CustomerSvcContract/PreLinkGlbShipToResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Jalnotec.WIS.Epicor.Epicor10CustomerService.EpicorFaultDetail), Action="Erp:BO:Customer/CustomerSvcContract/PreLinkGlbShipToEpicorFaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        Jalnotec.WIS.Epicor.Epicor10CustomerService.PreLinkGlbShipToResponse PreLinkGlbShipTo(Jalnotec.WIS.Epicor.Epicor10CustomerService.PreLinkGlbShipToRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/PreLinkGlbShipTo", ReplyAction="Erp:BO:Customer/CustomerSvcContract/PreLinkGlbShipToResponse")]
        System.Threading.Tasks.Task<Jalnotec.WIS.Epicor.Epicor10CustomerService.PreLinkGlbShipToResponse> PreLinkGlbShipToAsync(Jalnotec.WIS.Epicor.Epicor10CustomerService.PreLinkGlbShipToRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/ResetShipToIntl", ReplyAction="Erp:BO:Customer/CustomerSvcContract/ResetShipToIntlResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Jalnotec.WIS.Epicor.Epicor10CustomerService.EpicorFaultDetail), Action="Erp:BO:Customer/CustomerSvcContract/ResetShipToIntlEpicorFaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        Jalnotec.WIS.Epicor.Epicor10CustomerService.ResetShipToIntlResponse ResetShipToIntl(Jalnotec.WIS.Epicor.Epicor10CustomerService.ResetShipToIntlRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/ResetShipToIntl", ReplyAction="Erp:BO:Customer/CustomerSvcContract/ResetShipToIntlResponse")]
        System.Threading.Tasks.Task<Jalnotec.WIS.Epicor.Epicor10CustomerService.ResetShipToIntlResponse> ResetShipToIntlAsync(Jalnotec.WIS.Epicor.Epicor10CustomerService.ResetShipToIntlRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/SetUPSQVEnable", ReplyAction="Erp:BO:Customer/CustomerSvcContract/SetUPSQVEnableResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Jalnotec.WIS.Epicor.Epicor10CustomerService.EpicorFaultDetail), Action="Erp:BO:Customer/CustomerSvcContract/SetUPSQVEnableEpicorFaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        Jalnotec.WIS.Epicor.Epicor10CustomerService.SetUPSQVEnableResponse SetUPSQVEnable(Jalnotec.WIS.Epicor.Epicor10CustomerService.SetUPSQVEnableRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/SetUPSQVEnable", ReplyAction="Erp:BO:Customer/CustomerSvcContract/SetUPSQVEnableResponse")]
        System.Threading.Tasks.Task<Jalnotec.WIS.Epicor.Epicor10CustomerService.SetUPSQVEnableResponse> SetUPSQVEnableAsync(Jalnotec.WIS.Epicor.Epicor10CustomerService.SetUPSQVEnableRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/UpdateECCCustomer", ReplyAction="Erp:BO:Customer/CustomerSvcContract/UpdateECCCustomerResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Jalnotec.WIS.Epicor.Epicor10CustomerService.EpicorFaultDetail), Action="Erp:BO:Customer/CustomerSvcContract/UpdateECCCustomerEpicorFaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        Jalnotec.WIS.Epicor.Epicor10CustomerService.UpdateECCCustomerResponse UpdateECCCustomer(Jalnotec.WIS.Epicor.Epicor10CustomerService.UpdateECCCustomerRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/UpdateECCCustomer", ReplyAction="Erp:BO:Customer/CustomerSvcContract/UpdateECCCustomerResponse")]
        System.Threading.Tasks.Task<Jalnotec.WIS.Epicor.Epicor10CustomerService.UpdateECCCustomerResponse> UpdateECCCustomerAsync(Jalnotec.WIS.Epicor.Epicor10CustomerService.UpdateECCCustomerRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/ShipToETCAfterAddrVal", ReplyAction="Erp:BO:Customer/CustomerSvcContract/ShipToETCAfterAddrValResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Jalnotec.WIS.Epicor.Epicor10CustomerService.EpicorFaultDetail), Action="Erp:BO:Customer/CustomerSvcContract/ShipToETCAfterAddrValEpicorFaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        Jalnotec.WIS.Epicor.Epicor10CustomerService.ShipToETCAfterAddrValResponse ShipToETCAfterAddrVal(Jalnotec.WIS.Epicor.Epicor10CustomerService.ShipToETCAfterAddrValRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/ShipToETCAfterAddrVal", ReplyAction="Erp:BO:Customer/CustomerSvcContract/ShipToETCAfterAddrValResponse")]
        System.Threading.Tasks.Task<Jalnotec.WIS.Epicor.Epicor10CustomerService.ShipToETCAfterAddrValResponse> ShipToETCAfterAddrValAsync(Jalnotec.WIS.Epicor.Epicor10CustomerService.ShipToETCAfterAddrValRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/ShipToETCValAddr", ReplyAction="Erp:BO:Customer/CustomerSvcContract/ShipToETCValAddrResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Jalnotec.WIS.Epicor.Epicor10CustomerService.EpicorFaultDetail), Action="Erp:BO:Customer/CustomerSvcContract/ShipToETCValAddrEpicorFaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        Jalnotec.WIS.Epicor.Epicor10CustomerService.ShipToETCValAddrResponse ShipToETCValAddr(Jalnotec.WIS.Epicor.Epicor10CustomerService.ShipToETCValAddrRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/ShipToETCValAddr", ReplyAction="Erp:BO:Customer/CustomerSvcContract/ShipToETCValAddrResponse")]
        System.Threading.Tasks.Task<Jalnotec.WIS.Epicor.Epicor10CustomerService.ShipToETCValAddrResponse> ShipToETCValAddrAsync(Jalnotec.WIS.Epicor.Epicor10CustomerService.ShipToETCValAddrRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/ShipToTerrSelectChange", ReplyAction="Erp:BO:Customer/CustomerSvcContract/ShipToTerrSelectChangeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Jalnotec.WIS.Epicor.Epicor10CustomerService.EpicorFaultDetail), Action="Erp:BO:Customer/CustomerSvcContract/ShipToTerrSelectChangeEpicorFaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        Jalnotec.WIS.Epicor.Epicor10CustomerService.ShipToTerrSelectChangeResponse ShipToTerrSelectChange(Jalnotec.WIS.Epicor.Epicor10CustomerService.ShipToTerrSelectChangeRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/ShipToTerrSelectChange", ReplyAction="Erp:BO:Customer/CustomerSvcContract/ShipToTerrSelectChangeResponse")]
        System.Threading.Tasks.Task<Jalnotec.WIS.Epicor.Epicor10CustomerService.ShipToTerrSelectChangeResponse> ShipToTerrSelectChangeAsync(Jalnotec.WIS.Epicor.Epicor10CustomerService.ShipToTerrSelectChangeRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/SkipGlbCustomer", ReplyAction="Erp:BO:Customer/CustomerSvcContract/SkipGlbCustomerResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Jalnotec.WIS.Epicor.Epicor10CustomerService.EpicorFaultDetail), Action="Erp:BO:Customer/CustomerSvcContract/SkipGlbCustomerEpicorFaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        Jalnotec.WIS.Epicor.Epicor10CustomerService.SkipGlbCustomerResponse SkipGlbCustomer(Jalnotec.WIS.Epicor.Epicor10CustomerService.SkipGlbCustomerRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/SkipGlbCustomer", ReplyAction="Erp:BO:Customer/CustomerSvcContract/SkipGlbCustomerResponse")]
        System.Threading.Tasks.Task<Jalnotec.WIS.Epicor.Epicor10CustomerService.SkipGlbCustomerResponse> SkipGlbCustomerAsync(Jalnotec.WIS.Epicor.Epicor10CustomerService.SkipGlbCustomerRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/UnlinkGlbCustomer", ReplyAction="Erp:BO:Customer/CustomerSvcContract/UnlinkGlbCustomerResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Jalnotec.WIS.Epicor.Epicor10CustomerService.EpicorFaultDetail), Action="Erp:BO:Customer/CustomerSvcContract/UnlinkGlbCustomerEpicorFaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        Jalnotec.WIS.Epicor.Epicor10CustomerService.UnlinkGlbCustomerResponse UnlinkGlbCustomer(Jalnotec.WIS.Epicor.Epicor10CustomerService.UnlinkGlbCustomerRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/UnlinkGlbCustomer", ReplyAction="Erp:BO:Customer/CustomerSvcContract/UnlinkGlbCustomerResponse")]
        System.Threading.Tasks.Task<Jalnotec.WIS.Epicor.Epicor10CustomerService.UnlinkGlbCustomerResponse> UnlinkGlbCustomerAsync(Jalnotec.WIS.Epicor.Epicor10CustomerService.UnlinkGlbCustomerRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/UpdateCreditTotals", ReplyAction="Erp:BO:Customer/CustomerSvcContract/UpdateCreditTotalsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Jalnotec.WIS.Epicor.Epicor10CustomerService.EpicorFaultDetail), Action="Erp:BO:Customer/CustomerSvcContract/UpdateCreditTotalsEpicorFaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        Jalnotec.WIS.Epicor.Epicor10CustomerService.UpdateCreditTotalsResponse UpdateCreditTotals(Jalnotec.WIS.Epicor.Epicor10CustomerService.UpdateCreditTotalsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/UpdateCreditTotals", ReplyAction="Erp:BO:Customer/CustomerSvcContract/UpdateCreditTotalsResponse")]
        System.Threading.Tasks.Task<Jalnotec.WIS.Epicor.Epicor10CustomerService.UpdateCreditTotalsResponse> UpdateCreditTotalsAsync(Jalnotec.WIS.Epicor.Epicor10CustomerService.UpdateCreditTotalsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/UpdateGlobalLimits", ReplyAction="Erp:BO:Customer/CustomerSvcContract/UpdateGlobalLimitsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Jalnotec.WIS.Epicor.Epicor10CustomerService.EpicorFaultDetail), Action="Erp:BO:Customer/CustomerSvcContract/UpdateGlobalLimitsEpicorFaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        Jalnotec.WIS.Epicor.Epicor10CustomerService.UpdateGlobalLimitsResponse UpdateGlobalLimits(Jalnotec.WIS.Epicor.Epicor10CustomerService.UpdateGlobalLimitsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/UpdateGlobalLimits", ReplyAction="Erp:BO:Customer/CustomerSvcContract/UpdateGlobalLimitsResponse")]
        System.Threading.Tasks.Task<Jalnotec.WIS.Epicor.Epicor10CustomerService.UpdateGlobalLimitsResponse> UpdateGlobalLimitsAsync(Jalnotec.WIS.Epicor.Epicor10CustomerService.UpdateGlobalLimitsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/ValidateCountry", ReplyAction="Erp:BO:Customer/CustomerSvcContract/ValidateCountryResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Jalnotec.WIS.Epicor.Epicor10CustomerService.EpicorFaultDetail), Action="Erp:BO:Customer/CustomerSvcContract/ValidateCountryEpicorFaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        void ValidateCountry(int ipProposedCountry);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/ValidateCountry", ReplyAction="Erp:BO:Customer/CustomerSvcContract/ValidateCountryResponse")]
        System.Threading.Tasks.Task ValidateCountryAsync(int ipProposedCountry);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/ValidatePayBTFlag", ReplyAction="Erp:BO:Customer/CustomerSvcContract/ValidatePayBTFlagResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Jalnotec.WIS.Epicor.Epicor10CustomerService.EpicorFaultDetail), Action="Erp:BO:Customer/CustomerSvcContract/ValidatePayBTFlagEpicorFaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        void ValidatePayBTFlag(string ipPayBTFlag, bool ipValCust, bool ipValShipTo, int ipCustNum, string ipShipTo);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/ValidatePayBTFlag", ReplyAction="Erp:BO:Customer/CustomerSvcContract/ValidatePayBTFlagResponse")]
        System.Threading.Tasks.Task ValidatePayBTFlagAsync(string ipPayBTFlag, bool ipValCust, bool ipValShipTo, int ipCustNum, string ipShipTo);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/GetTerms", ReplyAction="Erp:BO:Customer/CustomerSvcContract/GetTermsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Jalnotec.WIS.Epicor.Epicor10CustomerService.EpicorFaultDetail), Action="Erp:BO:Customer/CustomerSvcContract/GetTermsEpicorFaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        string GetTerms(string _terms);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/GetTerms", ReplyAction="Erp:BO:Customer/CustomerSvcContract/GetTermsResponse")]
        System.Threading.Tasks.Task<string> GetTermsAsync(string _terms);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/IsLocal", ReplyAction="Erp:BO:Customer/CustomerSvcContract/IsLocalResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Jalnotec.WIS.Epicor.Epicor10CustomerService.EpicorFaultDetail), Action="Erp:BO:Customer/CustomerSvcContract/IsLocalEpicorFaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="opResult")]
        bool IsLocal(int ipCountryNum, int ipBTCountryNum);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/IsLocal", ReplyAction="Erp:BO:Customer/CustomerSvcContract/IsLocalResponse")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="opResult")]
        System.Threading.Tasks.Task<bool> IsLocalAsync(int ipCountryNum, int ipBTCountryNum);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/GetCodeDescList", ReplyAction="Erp:BO:Customer/CustomerSvcContract/GetCodeDescListResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Jalnotec.WIS.Epicor.Epicor10CustomerService.EpicorFaultDetail), Action="Erp:BO:Customer/CustomerSvcContract/GetCodeDescListEpicorFaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        string GetCodeDescList(string tableName, string fieldName);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/GetCodeDescList", ReplyAction="Erp:BO:Customer/CustomerSvcContract/GetCodeDescListResponse")]
        System.Threading.Tasks.Task<string> GetCodeDescListAsync(string tableName, string fieldName);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/StorePartner", ReplyAction="Erp:BO:Customer/CustomerSvcContract/StorePartnerResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Jalnotec.WIS.Epicor.Epicor10CustomerService.EpicorFaultDetail), Action="Erp:BO:Customer/CustomerSvcContract/StorePartnerEpicorFaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        bool StorePartner(int ipPartnerNum, string ipSearchID);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/StorePartner", ReplyAction="Erp:BO:Customer/CustomerSvcContract/StorePartnerResponse")]
        System.Threading.Tasks.Task<bool> StorePartnerAsync(int ipPartnerNum, string ipSearchID);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/GetCustomerCountryISOCode", ReplyAction="Erp:BO:Customer/CustomerSvcContract/GetCustomerCountryISOCodeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Jalnotec.WIS.Epicor.Epicor10CustomerService.EpicorFaultDetail), Action="Erp:BO:Customer/CustomerSvcContract/GetCustomerCountryISOCodeEpicorFaultDetailFault" +
            "", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        string GetCustomerCountryISOCode(int custNum);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/GetCustomerCountryISOCode", ReplyAction="Erp:BO:Customer/CustomerSvcContract/GetCustomerCountryISOCodeResponse")]
        System.Threading.Tasks.Task<string> GetCustomerCountryISOCodeAsync(int custNum);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/GetNewCustomer", ReplyAction="Erp:BO:Customer/CustomerSvcContract/GetNewCustomerResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Jalnotec.WIS.Epicor.Epicor10CustomerService.EpicorFaultDetail), Action="Erp:BO:Customer/CustomerSvcContract/GetNewCustomerEpicorFaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        Jalnotec.WIS.Epicor.Epicor10CustomerService.GetNewCustomerResponse GetNewCustomer(Jalnotec.WIS.Epicor.Epicor10CustomerService.GetNewCustomerRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/GetNewCustomer", ReplyAction="Erp:BO:Customer/CustomerSvcContract/GetNewCustomerResponse")]
        System.Threading.Tasks.Task<Jalnotec.WIS.Epicor.Epicor10CustomerService.GetNewCustomerResponse> GetNewCustomerAsync(Jalnotec.WIS.Epicor.Epicor10CustomerService.GetNewCustomerRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/GetNewCustomerAttch", ReplyAction="Erp:BO:Customer/CustomerSvcContract/GetNewCustomerAttchResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Jalnotec.WIS.Epicor.Epicor10CustomerService.EpicorFaultDetail), Action="Erp:BO:Customer/CustomerSvcContract/GetNewCustomerAttchEpicorFaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        Jalnotec.WIS.Epicor.Epicor10CustomerService.GetNewCustomerAttchResponse GetNewCustomerAttch(Jalnotec.WIS.Epicor.Epicor10CustomerService.GetNewCustomerAttchRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/GetNewCustomerAttch", ReplyAction="Erp:BO:Customer/CustomerSvcContract/GetNewCustomerAttchResponse")]
        System.Threading.Tasks.Task<Jalnotec.WIS.Epicor.Epicor10CustomerService.GetNewCustomerAttchResponse> GetNewCustomerAttchAsync(Jalnotec.WIS.Epicor.Epicor10CustomerService.GetNewCustomerAttchRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/GetNewPartner", ReplyAction="Erp:BO:Customer/CustomerSvcContract/GetNewPartnerResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Jalnotec.WIS.Epicor.Epicor10CustomerService.EpicorFaultDetail), Action="Erp:BO:Customer/CustomerSvcContract/GetNewPartnerEpicorFaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        Jalnotec.WIS.Epicor.Epicor10CustomerService.GetNewPartnerResponse GetNewPartner(Jalnotec.WIS.Epicor.Epicor10CustomerService.GetNewPartnerRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/GetNewPartner", ReplyAction="Erp:BO:Customer/CustomerSvcContract/GetNewPartnerResponse")]
        System.Threading.Tasks.Task<Jalnotec.WIS.Epicor.Epicor10CustomerService.GetNewPartnerResponse> GetNewPartnerAsync(Jalnotec.WIS.Epicor.Epicor10CustomerService.GetNewPartnerRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/GetNewCustBillTo", ReplyAction="Erp:BO:Customer/CustomerSvcContract/GetNewCustBillToResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Jalnotec.WIS.Epicor.Epicor10CustomerService.EpicorFaultDetail), Action="Erp:BO:Customer/CustomerSvcContract/GetNewCustBillToEpicorFaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        Jalnotec.WIS.Epicor.Epicor10CustomerService.GetNewCustBillToResponse GetNewCustBillTo(Jalnotec.WIS.Epicor.Epicor10CustomerService.GetNewCustBillToRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/GetNewCustBillTo", ReplyAction="Erp:BO:Customer/CustomerSvcContract/GetNewCustBillToResponse")]
        System.Threading.Tasks.Task<Jalnotec.WIS.Epicor.Epicor10CustomerService.GetNewCustBillToResponse> GetNewCustBillToAsync(Jalnotec.WIS.Epicor.Epicor10CustomerService.GetNewCustBillToRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/GetNewCustBank", ReplyAction="Erp:BO:Customer/CustomerSvcContract/GetNewCustBankResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Jalnotec.WIS.Epicor.Epicor10CustomerService.EpicorFaultDetail), Action="Erp:BO:Customer/CustomerSvcContract/GetNewCustBankEpicorFaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        Jalnotec.WIS.Epicor.Epicor10CustomerService.GetNewCustBankResponse GetNewCustBank(Jalnotec.WIS.Epicor.Epicor10CustomerService.GetNewCustBankRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/GetNewCustBank", ReplyAction="Erp:BO:Customer/CustomerSvcContract/GetNewCustBankResponse")]
        System.Threading.Tasks.Task<Jalnotec.WIS.Epicor.Epicor10CustomerService.GetNewCustBankResponse> GetNewCustBankAsync(Jalnotec.WIS.Epicor.Epicor10CustomerService.GetNewCustBankRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/GetNewCustChild", ReplyAction="Erp:BO:Customer/CustomerSvcContract/GetNewCustChildResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Jalnotec.WIS.Epicor.Epicor10CustomerService.EpicorFaultDetail), Action="Erp:BO:Customer/CustomerSvcContract/GetNewCustChildEpicorFaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        Jalnotec.WIS.Epicor.Epicor10CustomerService.GetNewCustChildResponse GetNewCustChild(Jalnotec.WIS.Epicor.Epicor10CustomerService.GetNewCustChildRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/GetNewCustChild", ReplyAction="Erp:BO:Customer/CustomerSvcContract/GetNewCustChildResponse")]
        System.Threading.Tasks.Task<Jalnotec.WIS.Epicor.Epicor10CustomerService.GetNewCustChildResponse> GetNewCustChildAsync(Jalnotec.WIS.Epicor.Epicor10CustomerService.GetNewCustChildRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/GetNewCustDfltDocType", ReplyAction="Erp:BO:Customer/CustomerSvcContract/GetNewCustDfltDocTypeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Jalnotec.WIS.Epicor.Epicor10CustomerService.EpicorFaultDetail), Action="Erp:BO:Customer/CustomerSvcContract/GetNewCustDfltDocTypeEpicorFaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        Jalnotec.WIS.Epicor.Epicor10CustomerService.GetNewCustDfltDocTypeResponse GetNewCustDfltDocType(Jalnotec.WIS.Epicor.Epicor10CustomerService.GetNewCustDfltDocTypeRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/GetNewCustDfltDocType", ReplyAction="Erp:BO:Customer/CustomerSvcContract/GetNewCustDfltDocTypeResponse")]
        System.Threading.Tasks.Task<Jalnotec.WIS.Epicor.Epicor10CustomerService.GetNewCustDfltDocTypeResponse> GetNewCustDfltDocTypeAsync(Jalnotec.WIS.Epicor.Epicor10CustomerService.GetNewCustDfltDocTypeRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/GetNewCustIC", ReplyAction="Erp:BO:Customer/CustomerSvcContract/GetNewCustICResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Jalnotec.WIS.Epicor.Epicor10CustomerService.EpicorFaultDetail), Action="Erp:BO:Customer/CustomerSvcContract/GetNewCustICEpicorFaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        Jalnotec.WIS.Epicor.Epicor10CustomerService.GetNewCustICResponse GetNewCustIC(Jalnotec.WIS.Epicor.Epicor10CustomerService.GetNewCustICRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/GetNewCustIC", ReplyAction="Erp:BO:Customer/CustomerSvcContract/GetNewCustICResponse")]
        System.Threading.Tasks.Task<Jalnotec.WIS.Epicor.Epicor10CustomerService.GetNewCustICResponse> GetNewCustICAsync(Jalnotec.WIS.Epicor.Epicor10CustomerService.GetNewCustICRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/GetNewCustLabExpRate", ReplyAction="Erp:BO:Customer/CustomerSvcContract/GetNewCustLabExpRateResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Jalnotec.WIS.Epicor.Epicor10CustomerService.EpicorFaultDetail), Action="Erp:BO:Customer/CustomerSvcContract/GetNewCustLabExpRateEpicorFaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        Jalnotec.WIS.Epicor.Epicor10CustomerService.GetNewCustLabExpRateResponse GetNewCustLabExpRate(Jalnotec.WIS.Epicor.Epicor10CustomerService.GetNewCustLabExpRateRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/GetNewCustLabExpRate", ReplyAction="Erp:BO:Customer/CustomerSvcContract/GetNewCustLabExpRateResponse")]
        System.Threading.Tasks.Task<Jalnotec.WIS.Epicor.Epicor10CustomerService.GetNewCustLabExpRateResponse> GetNewCustLabExpRateAsync(Jalnotec.WIS.Epicor.Epicor10CustomerService.GetNewCustLabExpRateRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/GetNewCustMandate", ReplyAction="Erp:BO:Customer/CustomerSvcContract/GetNewCustMandateResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Jalnotec.WIS.Epicor.Epicor10CustomerService.EpicorFaultDetail), Action="Erp:BO:Customer/CustomerSvcContract/GetNewCustMandateEpicorFaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        Jalnotec.WIS.Epicor.Epicor10CustomerService.GetNewCustMandateResponse GetNewCustMandate(Jalnotec.WIS.Epicor.Epicor10CustomerService.GetNewCustMandateRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/GetNewCustMandate", ReplyAction="Erp:BO:Customer/CustomerSvcContract/GetNewCustMandateResponse")]
        System.Threading.Tasks.Task<Jalnotec.WIS.Epicor.Epicor10CustomerService.GetNewCustMandateResponse> GetNewCustMandateAsync(Jalnotec.WIS.Epicor.Epicor10CustomerService.GetNewCustMandateRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/GetNewCustomerDocs", ReplyAction="Erp:BO:Customer/CustomerSvcContract/GetNewCustomerDocsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Jalnotec.WIS.Epicor.Epicor10CustomerService.EpicorFaultDetail), Action="Erp:BO:Customer/CustomerSvcContract/GetNewCustomerDocsEpicorFaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        Jalnotec.WIS.Epicor.Epicor10CustomerService.GetNewCustomerDocsResponse GetNewCustomerDocs(Jalnotec.WIS.Epicor.Epicor10CustomerService.GetNewCustomerDocsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/GetNewCustomerDocs", ReplyAction="Erp:BO:Customer/CustomerSvcContract/GetNewCustomerDocsResponse")]
        System.Threading.Tasks.Task<Jalnotec.WIS.Epicor.Epicor10CustomerService.GetNewCustomerDocsResponse> GetNewCustomerDocsAsync(Jalnotec.WIS.Epicor.Epicor10CustomerService.GetNewCustomerDocsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/GetNewCustRestriction", ReplyAction="Erp:BO:Customer/CustomerSvcContract/GetNewCustRestrictionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Jalnotec.WIS.Epicor.Epicor10CustomerService.EpicorFaultDetail), Action="Erp:BO:Customer/CustomerSvcContract/GetNewCustRestrictionEpicorFaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        Jalnotec.WIS.Epicor.Epicor10CustomerService.GetNewCustRestrictionResponse GetNewCustRestriction(Jalnotec.WIS.Epicor.Epicor10CustomerService.GetNewCustRestrictionRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/GetNewCustRestriction", ReplyAction="Erp:BO:Customer/CustomerSvcContract/GetNewCustRestrictionResponse")]
        System.Threading.Tasks.Task<Jalnotec.WIS.Epicor.Epicor10CustomerService.GetNewCustRestrictionResponse> GetNewCustRestrictionAsync(Jalnotec.WIS.Epicor.Epicor10CustomerService.GetNewCustRestrictionRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/GetNewCustUPSEmail", ReplyAction="Erp:BO:Customer/CustomerSvcContract/GetNewCustUPSEmailResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Jalnotec.WIS.Epicor.Epicor10CustomerService.EpicorFaultDetail), Action="Erp:BO:Customer/CustomerSvcContract/GetNewCustUPSEmailEpicorFaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        Jalnotec.WIS.Epicor.Epicor10CustomerService.GetNewCustUPSEmailResponse GetNewCustUPSEmail(Jalnotec.WIS.Epicor.Epicor10CustomerService.GetNewCustUPSEmailRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/GetNewCustUPSEmail", ReplyAction="Erp:BO:Customer/CustomerSvcContract/GetNewCustUPSEmailResponse")]
        System.Threading.Tasks.Task<Jalnotec.WIS.Epicor.Epicor10CustomerService.GetNewCustUPSEmailResponse> GetNewCustUPSEmailAsync(Jalnotec.WIS.Epicor.Epicor10CustomerService.GetNewCustUPSEmailRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/GetNewCustomerDiscPriceLst", ReplyAction="Erp:BO:Customer/CustomerSvcContract/GetNewCustomerDiscPriceLstResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Jalnotec.WIS.Epicor.Epicor10CustomerService.EpicorFaultDetail), Action="Erp:BO:Customer/CustomerSvcContract/GetNewCustomerDiscPriceLstEpicorFaultDetailF" +
            "ault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        Jalnotec.WIS.Epicor.Epicor10CustomerService.GetNewCustomerDiscPriceLstResponse GetNewCustomerDiscPriceLst(Jalnotec.WIS.Epicor.Epicor10CustomerService.GetNewCustomerDiscPriceLstRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/GetNewCustomerDiscPriceLst", ReplyAction="Erp:BO:Customer/CustomerSvcContract/GetNewCustomerDiscPriceLstResponse")]
        System.Threading.Tasks.Task<Jalnotec.WIS.Epicor.Epicor10CustomerService.GetNewCustomerDiscPriceLstResponse> GetNewCustomerDiscPriceLstAsync(Jalnotec.WIS.Epicor.Epicor10CustomerService.GetNewCustomerDiscPriceLstRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/GetNewCustomerFSPriceList", ReplyAction="Erp:BO:Customer/CustomerSvcContract/GetNewCustomerFSPriceListResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Jalnotec.WIS.Epicor.Epicor10CustomerService.EpicorFaultDetail), Action="Erp:BO:Customer/CustomerSvcContract/GetNewCustomerFSPriceListEpicorFaultDetailF" +
            "ault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        Jalnotec.WIS.Epicor.Epicor10CustomerService.GetNewCustomerFSPriceListResponse GetNewCustomerFSPriceList(Jalnotec.WIS.Epicor.Epicor10CustomerService.GetNewCustomerFSPriceListRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/GetNewCustomerFSPriceList", ReplyAction="Erp:BO:Customer/CustomerSvcContract/GetNewCustomerFSPriceListResponse")]
        System.Threading.Tasks.Task<Jalnotec.WIS.Epicor.Epicor10CustomerService.GetNewCustomerFSPriceListResponse> GetNewCustomerFSPriceListAsync(Jalnotec.WIS.Epicor.Epicor10CustomerService.GetNewCustomerFSPriceListRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/GetNewGlbCustCred", ReplyAction="Erp:BO:Customer/CustomerSvcContract/GetNewGlbCustCredResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Jalnotec.WIS.Epicor.Epicor10CustomerService.EpicorFaultDetail), Action="Erp:BO:Customer/CustomerSvcContract/GetNewGlbCustCredEpicorFaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        Jalnotec.WIS.Epicor.Epicor10CustomerService.GetNewGlbCustCredResponse GetNewGlbCustCred(Jalnotec.WIS.Epicor.Epicor10CustomerService.GetNewGlbCustCredRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/GetNewGlbCustCred", ReplyAction="Erp:BO:Customer/CustomerSvcContract/GetNewGlbCustCredResponse")]
        System.Threading.Tasks.Task<Jalnotec.WIS.Epicor.Epicor10CustomerService.GetNewGlbCustCredResponse> GetNewGlbCustCredAsync(Jalnotec.WIS.Epicor.Epicor10CustomerService.GetNewGlbCustCredRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/GetNewShipTo", ReplyAction="Erp:BO:Customer/CustomerSvcContract/GetNewShipToResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Jalnotec.WIS.Epicor.Epicor10CustomerService.EpicorFaultDetail), Action="Erp:BO:Customer/CustomerSvcContract/GetNewShipToEpicorFaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        Jalnotec.WIS.Epicor.Epicor10CustomerService.GetNewShipToResponse GetNewShipTo(Jalnotec.WIS.Epicor.Epicor10CustomerService.GetNewShipToRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/GetNewShipTo", ReplyAction="Erp:BO:Customer/CustomerSvcContract/GetNewShipToResponse")]
        System.Threading.Tasks.Task<Jalnotec.WIS.Epicor.Epicor10CustomerService.GetNewShipToResponse> GetNewShipToAsync(Jalnotec.WIS.Epicor.Epicor10CustomerService.GetNewShipToRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/GetNewShipToAttch", ReplyAction="Erp:BO:Customer/CustomerSvcContract/GetNewShipToAttchResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Jalnotec.WIS.Epicor.Epicor10CustomerService.EpicorFaultDetail), Action="Erp:BO:Customer/CustomerSvcContract/GetNewShipToAttchEpicorFaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        Jalnotec.WIS.Epicor.Epicor10CustomerService.GetNewShipToAttchResponse GetNewShipToAttch(Jalnotec.WIS.Epicor.Epicor10CustomerService.GetNewShipToAttchRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/GetNewShipToAttch", ReplyAction="Erp:BO:Customer/CustomerSvcContract/GetNewShipToAttchResponse")]
        System.Threading.Tasks.Task<Jalnotec.WIS.Epicor.Epicor10CustomerService.GetNewShipToAttchResponse> GetNewShipToAttchAsync(Jalnotec.WIS.Epicor.Epicor10CustomerService.GetNewShipToAttchRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/GetNewShipToRestriction", ReplyAction="Erp:BO:Customer/CustomerSvcContract/GetNewShipToRestrictionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Jalnotec.WIS.Epicor.Epicor10CustomerService.EpicorFaultDetail), Action="Erp:BO:Customer/CustomerSvcContract/GetNewShipToRestrictionEpicorFaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        Jalnotec.WIS.Epicor.Epicor10CustomerService.GetNewShipToRestrictionResponse GetNewShipToRestriction(Jalnotec.WIS.Epicor.Epicor10CustomerService.GetNewShipToRestrictionRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/GetNewShipToRestriction", ReplyAction="Erp:BO:Customer/CustomerSvcContract/GetNewShipToRestrictionResponse")]
        System.Threading.Tasks.Task<Jalnotec.WIS.Epicor.Epicor10CustomerService.GetNewShipToRestrictionResponse> GetNewShipToRestrictionAsync(Jalnotec.WIS.Epicor.Epicor10CustomerService.GetNewShipToRestrictionRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/GetNewShipToLabExpRate", ReplyAction="Erp:BO:Customer/CustomerSvcContract/GetNewShipToLabExpRateResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Jalnotec.WIS.Epicor.Epicor10CustomerService.EpicorFaultDetail), Action="Erp:BO:Customer/CustomerSvcContract/GetNewShipToLabExpRateEpicorFaultDetailFaul" +
            "t", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        Jalnotec.WIS.Epicor.Epicor10CustomerService.GetNewShipToLabExpRateResponse GetNewShipToLabExpRate(Jalnotec.WIS.Epicor.Epicor10CustomerService.GetNewShipToLabExpRateRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/GetNewShipToLabExpRate", ReplyAction="Erp:BO:Customer/CustomerSvcContract/GetNewShipToLabExpRateResponse")]
        System.Threading.Tasks.Task<Jalnotec.WIS.Epicor.Epicor10CustomerService.GetNewShipToLabExpRateResponse> GetNewShipToLabExpRateAsync(Jalnotec.WIS.Epicor.Epicor10CustomerService.GetNewShipToLabExpRateRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/GetNewCustomerDocsSH", ReplyAction="Erp:BO:Customer/CustomerSvcContract/GetNewCustomerDocsSHResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Jalnotec.WIS.Epicor.Epicor10CustomerService.EpicorFaultDetail), Action="Erp:BO:Customer/CustomerSvcContract/GetNewCustomerDocsSHEpicorFaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        Jalnotec.WIS.Epicor.Epicor10CustomerService.GetNewCustomerDocsSHResponse GetNewCustomerDocsSH(Jalnotec.WIS.Epicor.Epicor10CustomerService.GetNewCustomerDocsSHRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/GetNewCustomerDocsSH", ReplyAction="Erp:BO:Customer/CustomerSvcContract/GetNewCustomerDocsSHResponse")]
        System.Threading.Tasks.Task<Jalnotec.WIS.Epicor.Epicor10CustomerService.GetNewCustomerDocsSHResponse> GetNewCustomerDocsSHAsync(Jalnotec.WIS.Epicor.Epicor10CustomerService.GetNewCustomerDocsSHRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/GetNewShipToDiscPriceLst", ReplyAction="Erp:BO:Customer/CustomerSvcContract/GetNewShipToDiscPriceLstResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Jalnotec.WIS.Epicor.Epicor10CustomerService.EpicorFaultDetail), Action="Erp:BO:Customer/CustomerSvcContract/GetNewShipToDiscPriceLstEpicorFaultDetailFaul" +
            "t", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        Jalnotec.WIS.Epicor.Epicor10CustomerService.GetNewShipToDiscPriceLstResponse GetNewShipToDiscPriceLst(Jalnotec.WIS.Epicor.Epicor10CustomerService.GetNewShipToDiscPriceLstRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/GetNewShipToDiscPriceLst", ReplyAction="Erp:BO:Customer/CustomerSvcContract/GetNewShipToDiscPriceLstResponse")]
        System.Threading.Tasks.Task<Jalnotec.WIS.Epicor.Epicor10CustomerService.GetNewShipToDiscPriceLstResponse> GetNewShipToDiscPriceLstAsync(Jalnotec.WIS.Epicor.Epicor10CustomerService.GetNewShipToDiscPriceLstRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/GetNewShipToMFBill", ReplyAction="Erp:BO:Customer/CustomerSvcContract/GetNewShipToMFBillResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Jalnotec.WIS.Epicor.Epicor10CustomerService.EpicorFaultDetail), Action="Erp:BO:Customer/CustomerSvcContract/GetNewShipToMFBillEpicorFaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        Jalnotec.WIS.Epicor.Epicor10CustomerService.GetNewShipToMFBillResponse GetNewShipToMFBill(Jalnotec.WIS.Epicor.Epicor10CustomerService.GetNewShipToMFBillRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/GetNewShipToMFBill", ReplyAction="Erp:BO:Customer/CustomerSvcContract/GetNewShipToMFBillResponse")]
        System.Threading.Tasks.Task<Jalnotec.WIS.Epicor.Epicor10CustomerService.GetNewShipToMFBillResponse> GetNewShipToMFBillAsync(Jalnotec.WIS.Epicor.Epicor10CustomerService.GetNewShipToMFBillRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/GetNewShipToPriceLst", ReplyAction="Erp:BO:Customer/CustomerSvcContract/GetNewShipToPriceLstResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Jalnotec.WIS.Epicor.Epicor10CustomerService.EpicorFaultDetail), Action="Erp:BO:Customer/CustomerSvcContract/GetNewShipToPriceLstEpicorFaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        Jalnotec.WIS.Epicor.Epicor10CustomerService.GetNewShipToPriceLstResponse GetNewShipToPriceLst(Jalnotec.WIS.Epicor.Epicor10CustomerService.GetNewShipToPriceLstRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/GetNewShipToPriceLst", ReplyAction="Erp:BO:Customer/CustomerSvcContract/GetNewShipToPriceLstResponse")]
        System.Threading.Tasks.Task<Jalnotec.WIS.Epicor.Epicor10CustomerService.GetNewShipToPriceLstResponse> GetNewShipToPriceLstAsync(Jalnotec.WIS.Epicor.Epicor10CustomerService.GetNewShipToPriceLstRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/GetNewShipToUPSEml", ReplyAction="Erp:BO:Customer/CustomerSvcContract/GetNewShipToUPSEmlResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Jalnotec.WIS.Epicor.Epicor10CustomerService.EpicorFaultDetail), Action="Erp:BO:Customer/CustomerSvcContract/GetNewShipToUPSEmlEpicorFaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        Jalnotec.WIS.Epicor.Epicor10CustomerService.GetNewShipToUPSEmlResponse GetNewShipToUPSEml(Jalnotec.WIS.Epicor.Epicor10CustomerService.GetNewShipToUPSEmlRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/GetNewShipToUPSEml", ReplyAction="Erp:BO:Customer/CustomerSvcContract/GetNewShipToUPSEmlResponse")]
        System.Threading.Tasks.Task<Jalnotec.WIS.Epicor.Epicor10CustomerService.GetNewShipToUPSEmlResponse> GetNewShipToUPSEmlAsync(Jalnotec.WIS.Epicor.Epicor10CustomerService.GetNewShipToUPSEmlRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/GetNewCustMFBill", ReplyAction="Erp:BO:Customer/CustomerSvcContract/GetNewCustMFBillResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Jalnotec.WIS.Epicor.Epicor10CustomerService.EpicorFaultDetail), Action="Erp:BO:Customer/CustomerSvcContract/GetNewCustMFBillEpicorFaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        Jalnotec.WIS.Epicor.Epicor10CustomerService.GetNewCustMFBillResponse GetNewCustMFBill(Jalnotec.WIS.Epicor.Epicor10CustomerService.GetNewCustMFBillRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/GetNewCustMFBill", ReplyAction="Erp:BO:Customer/CustomerSvcContract/GetNewCustMFBillResponse")]
        System.Threading.Tasks.Task<Jalnotec.WIS.Epicor.Epicor10CustomerService.GetNewCustMFBillResponse> GetNewCustMFBillAsync(Jalnotec.WIS.Epicor.Epicor10CustomerService.GetNewCustMFBillRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/GetNewMangCust", ReplyAction="Erp:BO:Customer/CustomerSvcContract/GetNewMangCustResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Jalnotec.WIS.Epicor.Epicor10CustomerService.EpicorFaultDetail), Action="Erp:BO:Customer/CustomerSvcContract/GetNewMangCustEpicorFaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        Jalnotec.WIS.Epicor.Epicor10CustomerService.GetNewMangCustResponse GetNewMangCust(Jalnotec.WIS.Epicor.Epicor10CustomerService.GetNewMangCustRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/GetNewMangCust", ReplyAction="Erp:BO:Customer/CustomerSvcContract/GetNewMangCustResponse")]
        System.Threading.Tasks.Task<Jalnotec.WIS.Epicor.Epicor10CustomerService.GetNewMangCustResponse> GetNewMangCustAsync(Jalnotec.WIS.Epicor.Epicor10CustomerService.GetNewMangCustRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/GetNewCustomerPriceLst", ReplyAction="Erp:BO:Customer/CustomerSvcContract/GetNewCustomerPriceLstResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Jalnotec.WIS.Epicor.Epicor10CustomerService.EpicorFaultDetail), Action="Erp:BO:Customer/CustomerSvcContract/GetNewCustomerPriceLstEpicorFaultDetailFault" +
            "", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        Jalnotec.WIS.Epicor.Epicor10CustomerService.GetNewCustomerPriceLstResponse GetNewCustomerPriceLst(Jalnotec.WIS.Epicor.Epicor10CustomerService.GetNewCustomerPriceLstRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/GetNewCustomerPriceLst", ReplyAction="Erp:BO:Customer/CustomerSvcContract/GetNewCustomerPriceLstResponse")]
        System.Threading.Tasks.Task<Jalnotec.WIS.Epicor.Epicor10CustomerService.GetNewCustomerPriceLstResponse> GetNewCustomerPriceLstAsync(Jalnotec.WIS.Epicor.Epicor10CustomerService.GetNewCustomerPriceLstRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/GetNewEntityGLC", ReplyAction="Erp:BO:Customer/CustomerSvcContract/GetNewEntityGLCResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Jalnotec.WIS.Epicor.Epicor10CustomerService.EpicorFaultDetail), Action="Erp:BO:Customer/CustomerSvcContract/GetNewEntityGLCEpicorFaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        Jalnotec.WIS.Epicor.Epicor10CustomerService.GetNewEntityGLCResponse GetNewEntityGLC(Jalnotec.WIS.Epicor.Epicor10CustomerService.GetNewEntityGLCRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/GetNewEntityGLC", ReplyAction="Erp:BO:Customer/CustomerSvcContract/GetNewEntityGLCResponse")]
        System.Threading.Tasks.Task<Jalnotec.WIS.Epicor.Epicor10CustomerService.GetNewEntityGLCResponse> GetNewEntityGLCAsync(Jalnotec.WIS.Epicor.Epicor10CustomerService.GetNewEntityGLCRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/GetNewTaxExempt", ReplyAction="Erp:BO:Customer/CustomerSvcContract/GetNewTaxExemptResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Jalnotec.WIS.Epicor.Epicor10CustomerService.EpicorFaultDetail), Action="Erp:BO:Customer/CustomerSvcContract/GetNewTaxExemptEpicorFaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        Jalnotec.WIS.Epicor.Epicor10CustomerService.GetNewTaxExemptResponse GetNewTaxExempt(Jalnotec.WIS.Epicor.Epicor10CustomerService.GetNewTaxExemptRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/GetNewTaxExempt", ReplyAction="Erp:BO:Customer/CustomerSvcContract/GetNewTaxExemptResponse")]
        System.Threading.Tasks.Task<Jalnotec.WIS.Epicor.Epicor10CustomerService.GetNewTaxExemptResponse> GetNewTaxExemptAsync(Jalnotec.WIS.Epicor.Epicor10CustomerService.GetNewTaxExemptRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/DeleteByID", ReplyAction="Erp:BO:Customer/CustomerSvcContract/DeleteByIDResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Jalnotec.WIS.Epicor.Epicor10CustomerService.EpicorFaultDetail), Action="Erp:BO:Customer/CustomerSvcContract/DeleteByIDEpicorFaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        void DeleteByID(int custNum);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/DeleteByID", ReplyAction="Erp:BO:Customer/CustomerSvcContract/DeleteByIDResponse")]
        System.Threading.Tasks.Task DeleteByIDAsync(int custNum);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/GetByID", ReplyAction="Erp:BO:Customer/CustomerSvcContract/GetByIDResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Jalnotec.WIS.Epicor.Epicor10CustomerService.EpicorFaultDetail), Action="Erp:BO:Customer/CustomerSvcContract/GetByIDEpicorFaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        Jalnotec.WIS.Epicor.Epicor10CustomerService.CustomerTableset GetByID(int custNum);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/GetByID", ReplyAction="Erp:BO:Customer/CustomerSvcContract/GetByIDResponse")]
        System.Threading.Tasks.Task<Jalnotec.WIS.Epicor.Epicor10CustomerService.CustomerTableset> GetByIDAsync(int custNum);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/GetList", ReplyAction="Erp:BO:Customer/CustomerSvcContract/GetListResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Jalnotec.WIS.Epicor.Epicor10CustomerService.EpicorFaultDetail), Action="Erp:BO:Customer/CustomerSvcContract/GetListEpicorFaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        Jalnotec.WIS.Epicor.Epicor10CustomerService.GetListResponse GetList(Jalnotec.WIS.Epicor.Epicor10CustomerService.GetListRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/GetList", ReplyAction="Erp:BO:Customer/CustomerSvcContract/GetListResponse")]
        System.Threading.Tasks.Task<Jalnotec.WIS.Epicor.Epicor10CustomerService.GetListResponse> GetListAsync(Jalnotec.WIS.Epicor.Epicor10CustomerService.GetListRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/GetRows", ReplyAction="Erp:BO:Customer/CustomerSvcContract/GetRowsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Jalnotec.WIS.Epicor.Epicor10CustomerService.EpicorFaultDetail), Action="Erp:BO:Customer/CustomerSvcContract/GetRowsEpicorFaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        Jalnotec.WIS.Epicor.Epicor10CustomerService.GetRowsResponse GetRows(Jalnotec.WIS.Epicor.Epicor10CustomerService.GetRowsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/GetRows", ReplyAction="Erp:BO:Customer/CustomerSvcContract/GetRowsResponse")]
        System.Threading.Tasks.Task<Jalnotec.WIS.Epicor.Epicor10CustomerService.GetRowsResponse> GetRowsAsync(Jalnotec.WIS.Epicor.Epicor10CustomerService.GetRowsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/GetBySysRowID", ReplyAction="Erp:BO:Customer/CustomerSvcContract/GetBySysRowIDResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Jalnotec.WIS.Epicor.Epicor10CustomerService.EpicorFaultDetail), Action="Erp:BO:Customer/CustomerSvcContract/GetBySysRowIDEpicorFaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        Jalnotec.WIS.Epicor.Epicor10CustomerService.CustomerTableset GetBySysRowID(System.Guid id);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/GetBySysRowID", ReplyAction="Erp:BO:Customer/CustomerSvcContract/GetBySysRowIDResponse")]
        System.Threading.Tasks.Task<Jalnotec.WIS.Epicor.Epicor10CustomerService.CustomerTableset> GetBySysRowIDAsync(System.Guid id);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/GetBySysRowIDs", ReplyAction="Erp:BO:Customer/CustomerSvcContract/GetBySysRowIDsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Jalnotec.WIS.Epicor.Epicor10CustomerService.EpicorFaultDetail), Action="Erp:BO:Customer/CustomerSvcContract/GetBySysRowIDsEpicorFaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        Jalnotec.WIS.Epicor.Epicor10CustomerService.CustomerTableset GetBySysRowIDs(System.Guid[] ids);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/GetBySysRowIDs", ReplyAction="Erp:BO:Customer/CustomerSvcContract/GetBySysRowIDsResponse")]
        System.Threading.Tasks.Task<Jalnotec.WIS.Epicor.Epicor10CustomerService.CustomerTableset> GetBySysRowIDsAsync(System.Guid[] ids);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/Update", ReplyAction="Erp:BO:Customer/CustomerSvcContract/UpdateResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Jalnotec.WIS.Epicor.Epicor10CustomerService.EpicorFaultDetail), Action="Erp:BO:Customer/CustomerSvcContract/UpdateEpicorFaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        Jalnotec.WIS.Epicor.Epicor10CustomerService.UpdateResponse Update(Jalnotec.WIS.Epicor.Epicor10CustomerService.UpdateRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/Update", ReplyAction="Erp:BO:Customer/CustomerSvcContract/UpdateResponse")]
        System.Threading.Tasks.Task<Jalnotec.WIS.Epicor.Epicor10CustomerService.UpdateResponse> UpdateAsync(Jalnotec.WIS.Epicor.Epicor10CustomerService.UpdateRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/UpdateExt", ReplyAction="Erp:BO:Customer/CustomerSvcContract/UpdateExtResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Jalnotec.WIS.Epicor.Epicor10CustomerService.EpicorFaultDetail), Action="Erp:BO:Customer/CustomerSvcContract/UpdateExtEpicorFaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        Jalnotec.WIS.Epicor.Epicor10CustomerService.UpdateExtResponse UpdateExt(Jalnotec.WIS.Epicor.Epicor10CustomerService.UpdateExtRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/UpdateExt", ReplyAction="Erp:BO:Customer/CustomerSvcContract/UpdateExtResponse")]
        System.Threading.Tasks.Task<Jalnotec.WIS.Epicor.Epicor10CustomerService.UpdateExtResponse> UpdateExtAsync(Jalnotec.WIS.Epicor.Epicor10CustomerService.UpdateExtRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/GetCustomerGlobalFields", ReplyAction="Erp:BO:Customer/CustomerSvcContract/GetCustomerGlobalFieldsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Jalnotec.WIS.Epicor.Epicor10CustomerService.EpicorFaultDetail), Action="Erp:BO:Customer/CustomerSvcContract/GetCustomerGlobalFieldsEpicorFaultDetailFaul" +
            "t", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        string GetCustomerGlobalFields(int CustNum, bool GlobalLock);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/GetCustomerGlobalFields", ReplyAction="Erp:BO:Customer/CustomerSvcContract/GetCustomerGlobalFieldsResponse")]
        System.Threading.Tasks.Task<string> GetCustomerGlobalFieldsAsync(int CustNum, bool GlobalLock);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/GetShipToGlobalFields", ReplyAction="Erp:BO:Customer/CustomerSvcContract/GetShipToGlobalFieldsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Jalnotec.WIS.Epicor.Epicor10CustomerService.EpicorFaultDetail), Action="Erp:BO:Customer/CustomerSvcContract/GetShipToGlobalFieldsEpicorFaultDetailFault" +
            "", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        string GetShipToGlobalFields(int CustNum, string ShiptoNum);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/GetShipToGlobalFields", ReplyAction="Erp:BO:Customer/CustomerSvcContract/GetShipToGlobalFieldsResponse")]
        System.Threading.Tasks.Task<string> GetShipToGlobalFieldsAsync(int CustNum, string ShiptoNum);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/GetCustBillToGlobalFields", ReplyAction="Erp:BO:Customer/CustomerSvcContract/GetCustBillToGlobalFieldsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Jalnotec.WIS.Epicor.Epicor10CustomerService.EpicorFaultDetail), Action="Erp:BO:Customer/CustomerSvcContract/GetCustBillToGlobalFieldsEpicorFaultDetail" +
            "Fault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        string GetCustBillToGlobalFields(int CustNum, int BTCustNum);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/GetCustBillToGlobalFields", ReplyAction="Erp:BO:Customer/CustomerSvcContract/GetCustBillToGlobalFieldsResponse")]
        System.Threading.Tasks.Task<string> GetCustBillToGlobalFieldsAsync(int CustNum, int BTCustNum);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/AllowCustomerDetailUpdate", ReplyAction="Erp:BO:Customer/CustomerSvcContract/AllowCustomerDetailUpdateResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Jalnotec.WIS.Epicor.Epicor10CustomerService.EpicorFaultDetail), Action="Erp:BO:Customer/CustomerSvcContract/AllowCustomerDetailUpdateEpicorFaultDetailFaul" +
            "t", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        void AllowCustomerDetailUpdate();
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/AllowCustomerDetailUpdate", ReplyAction="Erp:BO:Customer/CustomerSvcContract/AllowCustomerDetailUpdateResponse")]
        System.Threading.Tasks.Task AllowCustomerDetailUpdateAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/ChangeCustDfltInvoiceType", ReplyAction="Erp:BO:Customer/CustomerSvcContract/ChangeCustDfltInvoiceTypeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Jalnotec.WIS.Epicor.Epicor10CustomerService.EpicorFaultDetail), Action="Erp:BO:Customer/CustomerSvcContract/ChangeCustDfltInvoiceTypeEpicorFaultDetailFa" +
            "ult", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        Jalnotec.WIS.Epicor.Epicor10CustomerService.ChangeCustDfltInvoiceTypeResponse ChangeCustDfltInvoiceType(Jalnotec.WIS.Epicor.Epicor10CustomerService.ChangeCustDfltInvoiceTypeRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/ChangeCustDfltInvoiceType", ReplyAction="Erp:BO:Customer/CustomerSvcContract/ChangeCustDfltInvoiceTypeResponse")]
        System.Threading.Tasks.Task<Jalnotec.WIS.Epicor.Epicor10CustomerService.ChangeCustDfltInvoiceTypeResponse> ChangeCustDfltInvoiceTypeAsync(Jalnotec.WIS.Epicor.Epicor10CustomerService.ChangeCustDfltInvoiceTypeRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/ChangeCustomerChargeCode", ReplyAction="Erp:BO:Customer/CustomerSvcContract/ChangeCustomerChargeCodeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Jalnotec.WIS.Epicor.Epicor10CustomerService.EpicorFaultDetail), Action="Erp:BO:Customer/CustomerSvcContract/ChangeCustomerChargeCodeEpicorFaultDetail" +
            "Fault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        Jalnotec.WIS.Epicor.Epicor10CustomerService.ChangeCustomerChargeCodeResponse ChangeCustomerChargeCode(Jalnotec.WIS.Epicor.Epicor10CustomerService.ChangeCustomerChargeCodeRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/ChangeCustomerChargeCode", ReplyAction="Erp:BO:Customer/CustomerSvcContract/ChangeCustomerChargeCodeResponse")]
        System.Threading.Tasks.Task<Jalnotec.WIS.Epicor.Epicor10CustomerService.ChangeCustomerChargeCodeResponse> ChangeCustomerChargeCodeAsync(Jalnotec.WIS.Epicor.Epicor10CustomerService.ChangeCustomerChargeCodeRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/ChangeCustomerFinCharges", ReplyAction="Erp:BO:Customer/CustomerSvcContract/ChangeCustomerFinChargesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Jalnotec.WIS.Epicor.Epicor10CustomerService.EpicorFaultDetail), Action="Erp:BO:Customer/CustomerSvcContract/ChangeCustomerFinChargesEpicorFaultDetailFau" +
            "lt", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        Jalnotec.WIS.Epicor.Epicor10CustomerService.ChangeCustomerFinChargesResponse ChangeCustomerFinCharges(Jalnotec.WIS.Epicor.Epicor10CustomerService.ChangeCustomerFinChargesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/ChangeCustomerFinCharges", ReplyAction="Erp:BO:Customer/CustomerSvcContract/ChangeCustomerFinChargesResponse")]
        System.Threading.Tasks.Task<Jalnotec.WIS.Epicor.Epicor10CustomerService.ChangeCustomerFinChargesResponse> ChangeCustomerFinChargesAsync(Jalnotec.WIS.Epicor.Epicor10CustomerService.ChangeCustomerFinChargesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/ChangeCustomerReminderGroup", ReplyAction="Erp:BO:Customer/CustomerSvcContract/ChangeCustomerReminderGroupResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Jalnotec.WIS.Epicor.Epicor10CustomerService.EpicorFaultDetail), Action="Erp:BO:Customer/CustomerSvcContract/ChangeCustomerReminderGroupEpicorFault" +
            "DetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        Jalnotec.WIS.Epicor.Epicor10CustomerService.ChangeCustomerReminderGroupResponse ChangeCustomerReminderGroup(Jalnotec.WIS.Epicor.Epicor10CustomerService.ChangeCustomerReminderGroupRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/ChangeCustomerReminderGroup", ReplyAction="Erp:BO:Customer/CustomerSvcContract/ChangeCustomerReminderGroupResponse")]
        System.Threading.Tasks.Task<Jalnotec.WIS.Epicor.Epicor10CustomerService.ChangeCustomerReminderGroupResponse> ChangeCustomerReminderGroupAsync(Jalnotec.WIS.Epicor.Epicor10CustomerService.ChangeCustomerReminderGroupRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/ChangeDeferredRev", ReplyAction="Erp:BO:Customer/CustomerSvcContract/ChangeDeferredRevResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Jalnotec.WIS.Epicor.Epicor10CustomerService.EpicorFaultDetail), Action="Erp:BO:Customer/CustomerSvcContract/ChangeDeferredRevEpicorFaultDetailFau" +
            "lt", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        Jalnotec.WIS.Epicor.Epicor10CustomerService.ChangeDeferredRevResponse ChangeDeferredRev(Jalnotec.WIS.Epicor.Epicor10CustomerService.ChangeDeferredRevRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/ChangeDeferredRev", ReplyAction="Erp:BO:Customer/CustomerSvcContract/ChangeDeferredRevResponse")]
        System.Threading.Tasks.Task<Jalnotec.WIS.Epicor.Epicor10CustomerService.ChangeDeferredRevResponse> ChangeDeferredRevAsync(Jalnotec.WIS.Epicor.Epicor10CustomerService.ChangeDeferredRevRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/ChangeListCode", ReplyAction="Erp:BO:Customer/CustomerSvcContract/ChangeListCodeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Jalnotec.WIS.Epicor.Epicor10CustomerService.EpicorFaultDetail), Action="Erp:BO:Customer/CustomerSvcContract/ChangeListCodeEpicorFaultDetailFau" +
            "lt", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        Jalnotec.WIS.Epicor.Epicor10CustomerService.ChangeListCodeResponse ChangeListCode(Jalnotec.WIS.Epicor.Epicor10CustomerService.ChangeListCodeRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/ChangeListCode", ReplyAction="Erp:BO:Customer/CustomerSvcContract/ChangeListCodeResponse")]
        System.Threading.Tasks.Task<Jalnotec.WIS.Epicor.Epicor10CustomerService.ChangeListCodeResponse> ChangeListCodeAsync(Jalnotec.WIS.Epicor.Epicor10CustomerService.ChangeListCodeRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/ChangeMandateReference", ReplyAction="Erp:BO:Customer/CustomerSvcContract/ChangeMandateReferenceResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Jalnotec.WIS.Epicor.Epicor10CustomerService.EpicorFaultDetail), Action="Erp:BO:Customer/CustomerSvcContract/ChangeMandateReferenceEpicorFaultDeta" +
            "ilFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        Jalnotec.WIS.Epicor.Epicor10CustomerService.ChangeMandateReferenceResponse ChangeMandateReference(Jalnotec.WIS.Epicor.Epicor10CustomerService.ChangeMandateReferenceRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/ChangeMandateReference", ReplyAction="Erp:BO:Customer/CustomerSvcContract/ChangeMandateReferenceResponse")]
        System.Threading.Tasks.Task<Jalnotec.WIS.Epicor.Epicor10CustomerService.ChangeMandateReferenceResponse> ChangeMandateReferenceAsync(Jalnotec.WIS.Epicor.Epicor10CustomerService.ChangeMandateReferenceRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/ModifySearchIDs", ReplyAction="Erp:BO:Customer/CustomerSvcContract/ModifySearchIDsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Jalnotec.WIS.Epicor.Epicor10CustomerService.EpicorFaultDetail), Action="Erp:BO:Customer/CustomerSvcContract/ModifySearchIDsEpicorFaultDetailF" +
            "ault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        Jalnotec.WIS.Epicor.Epicor10CustomerService.ModifySearchIDsResponse ModifySearchIDs(Jalnotec.WIS.Epicor.Epicor10CustomerService.ModifySearchIDsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/ModifySearchIDs", ReplyAction="Erp:BO:Customer/CustomerSvcContract/ModifySearchIDsResponse")]
        System.Threading.Tasks.Task<Jalnotec.WIS.Epicor.Epicor10CustomerService.ModifySearchIDsResponse> ModifySearchIDsAsync(Jalnotec.WIS.Epicor.Epicor10CustomerService.ModifySearchIDsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/ChangeRACode", ReplyAction="Erp:BO:Customer/CustomerSvcContract/ChangeRACodeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Jalnotec.WIS.Epicor.Epicor10CustomerService.EpicorFaultDetail), Action="Erp:BO:Customer/CustomerSvcContract/ChangeRACodeEpicorFaultDetailFa" +
            "ult", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        Jalnotec.WIS.Epicor.Epicor10CustomerService.ChangeRACodeResponse ChangeRACode(Jalnotec.WIS.Epicor.Epicor10CustomerService.ChangeRACodeRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/ChangeRACode", ReplyAction="Erp:BO:Customer/CustomerSvcContract/ChangeRACodeResponse")]
        System.Threading.Tasks.Task<Jalnotec.WIS.Epicor.Epicor10CustomerService.ChangeRACodeResponse> ChangeRACodeAsync(Jalnotec.WIS.Epicor.Epicor10CustomerService.ChangeRACodeRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/CheckCreditHold", ReplyAction="Erp:BO:Customer/CustomerSvcContract/CheckCreditHoldResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Jalnotec.WIS.Epicor.Epicor10CustomerService.EpicorFaultDetail), Action="Erp:BO:Customer/CustomerSvcContract/CheckCreditHoldEpicorFaultDetailFa" +
            "ult", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="vMessage")]
        string CheckCreditHold(Jalnotec.WIS.Epicor.Epicor10CustomerService.CustomerTableset ds);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/CheckCreditHold", ReplyAction="Erp:BO:Customer/CustomerSvcContract/CheckCreditHoldResponse")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="vMessage")]
        System.Threading.Tasks.Task<string> CheckCreditHoldAsync(Jalnotec.WIS.Epicor.Epicor10CustomerService.CustomerTableset ds);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/CheckDupCustomer", ReplyAction="Erp:BO:Customer/CustomerSvcContract/CheckDupCustomerResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Jalnotec.WIS.Epicor.Epicor10CustomerService.EpicorFaultDetail), Action="Erp:BO:Customer/CustomerSvcContract/CheckDupCustomerEpicorFaultDetailF" +
            "ault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        Jalnotec.WIS.Epicor.Epicor10CustomerService.CustomerListTableset CheckDupCustomer(string vName, System.Guid vRowid, string vAddress1, string vZip);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/CheckDupCustomer", ReplyAction="Erp:BO:Customer/CustomerSvcContract/CheckDupCustomerResponse")]
        System.Threading.Tasks.Task<Jalnotec.WIS.Epicor.Epicor10CustomerService.CustomerListTableset> CheckDupCustomerAsync(string vName, System.Guid vRowid, string vAddress1, string vZip);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/CheckEFFieldLength", ReplyAction="Erp:BO:Customer/CustomerSvcContract/CheckEFFieldLengthResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Jalnotec.WIS.Epicor.Epicor10CustomerService.EpicorFaultDetail), Action="Erp:BO:Customer/CustomerSvcContract/CheckEFFieldLengthEpicorFaultDetailF" +
            "ault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="vMessage")]
        string CheckEFFieldLength(int vCustNum, string vCustType, string vName, string vAddress1, string vAddress2, string vAddress3, string vCity, string vState, string vBTName, string vBTAddress1, string vBTAddress2, string vBTAddress3, string vBTCity, string vBTState);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/CheckEFFieldLength", ReplyAction="Erp:BO:Customer/CustomerSvcContract/CheckEFFieldLengthResponse")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="vMessage")]
        System.Threading.Tasks.Task<string> CheckEFFieldLengthAsync(int vCustNum, string vCustType, string vName, string vAddress1, string vAddress2, string vAddress3, string vCity, string vState, string vBTName, string vBTAddress1, string vBTAddress2, string vBTAddress3, string vBTCity, string vBTState);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/CheckRUC", ReplyAction="Erp:BO:Customer/CustomerSvcContract/CheckRUCResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Jalnotec.WIS.Epicor.Epicor10CustomerService.EpicorFaultDetail), Action="Erp:BO:Customer/CustomerSvcContract/CheckRUCEpicorFaultDetailFault" +
            "", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        Jalnotec.WIS.Epicor.Epicor10CustomerService.CheckRUCResponse CheckRUC(Jalnotec.WIS.Epicor.Epicor10CustomerService.CheckRUCRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/CheckRUC", ReplyAction="Erp:BO:Customer/CustomerSvcContract/CheckRUCResponse")]
        System.Threading.Tasks.Task<Jalnotec.WIS.Epicor.Epicor10CustomerService.CheckRUCResponse> CheckRUCAsync(Jalnotec.WIS.Epicor.Epicor10CustomerService.CheckRUCRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/CheckVATFormat", ReplyAction="Erp:BO:Customer/CustomerSvcContract/CheckVATFormatResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Jalnotec.WIS.Epicor.Epicor10CustomerService.EpicorFaultDetail), Action="Erp:BO:Customer/CustomerSvcContract/CheckVATFormatEpicorFaultDetail" +
            "Fault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        Jalnotec.WIS.Epicor.Epicor10CustomerService.CheckVATFormatResponse CheckVATFormat(Jalnotec.WIS.Epicor.Epicor10CustomerService.CheckVATFormatRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/CheckVATFormat", ReplyAction="Erp:BO:Customer/CustomerSvcContract/CheckVATFormatResponse")]
        System.Threading.Tasks.Task<Jalnotec.WIS.Epicor.Epicor10CustomerService.CheckVATFormatResponse> CheckVATFormatAsync(Jalnotec.WIS.Epicor.Epicor10CustomerService.CheckVATFormatRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/ChgBTCountry", ReplyAction="Erp:BO:Customer/CustomerSvcContract/ChgBTCountryResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Jalnotec.WIS.Epicor.Epicor10CustomerService.EpicorFaultDetail), Action="Erp:BO:Customer/CustomerSvcContract/ChgBTCountryEpicorFaultDetailFaul" +
            "t", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        Jalnotec.WIS.Epicor.Epicor10CustomerService.ChgBTCountryResponse ChgBTCountry(Jalnotec.WIS.Epicor.Epicor10CustomerService.ChgBTCountryRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/ChgBTCountry", ReplyAction="Erp:BO:Customer/CustomerSvcContract/ChgBTCountryResponse")]
        System.Threading.Tasks.Task<Jalnotec.WIS.Epicor.Epicor10CustomerService.ChgBTCountryResponse> ChgBTCountryAsync(Jalnotec.WIS.Epicor.Epicor10CustomerService.ChgBTCountryRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/ChgCountry", ReplyAction="Erp:BO:Customer/CustomerSvcContract/ChgCountryResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Jalnotec.WIS.Epicor.Epicor10CustomerService.EpicorFaultDetail), Action="Erp:BO:Customer/CustomerSvcContract/ChgCountryEpicorFaultDetailFault" +
            "", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        Jalnotec.WIS.Epicor.Epicor10CustomerService.ChgCountryResponse ChgCountry(Jalnotec.WIS.Epicor.Epicor10CustomerService.ChgCountryRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/ChgCountry", ReplyAction="Erp:BO:Customer/CustomerSvcContract/ChgCountryResponse")]
        System.Threading.Tasks.Task<Jalnotec.WIS.Epicor.Epicor10CustomerService.ChgCountryResponse> ChgCountryAsync(Jalnotec.WIS.Epicor.Epicor10CustomerService.ChgCountryRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/ChgGlobalCust", ReplyAction="Erp:BO:Customer/CustomerSvcContract/ChgGlobalCustResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Jalnotec.WIS.Epicor.Epicor10CustomerService.EpicorFaultDetail), Action="Erp:BO:Customer/CustomerSvcContract/ChgGlobalCustEpicorFaultDetailF" +
            "ault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        Jalnotec.WIS.Epicor.Epicor10CustomerService.ChgGlobalCustResponse ChgGlobalCust(Jalnotec.WIS.Epicor.Epicor10CustomerService.ChgGlobalCustRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/ChgGlobalCust", ReplyAction="Erp:BO:Customer/CustomerSvcContract/ChgGlobalCustResponse")]
        System.Threading.Tasks.Task<Jalnotec.WIS.Epicor.Epicor10CustomerService.ChgGlobalCustResponse> ChgGlobalCustAsync(Jalnotec.WIS.Epicor.Epicor10CustomerService.ChgGlobalCustRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/ChgICTrader", ReplyAction="Erp:BO:Customer/CustomerSvcContract/ChgICTraderResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Jalnotec.WIS.Epicor.Epicor10CustomerService.EpicorFaultDetail), Action="Erp:BO:Customer/CustomerSvcContract/ChgICTraderEpicorFaultDetailFau" +
            "lt", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        Jalnotec.WIS.Epicor.Epicor10CustomerService.ChgICTraderResponse ChgICTrader(Jalnotec.WIS.Epicor.Epicor10CustomerService.ChgICTraderRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/ChgICTrader", ReplyAction="Erp:BO:Customer/CustomerSvcContract/ChgICTraderResponse")]
        System.Threading.Tasks.Task<Jalnotec.WIS.Epicor.Epicor10CustomerService.ChgICTraderResponse> ChgICTraderAsync(Jalnotec.WIS.Epicor.Epicor10CustomerService.ChgICTraderRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/DeleteBTAddress", ReplyAction="Erp:BO:Customer/CustomerSvcContract/DeleteBTAddressResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Jalnotec.WIS.Epicor.Epicor10CustomerService.EpicorFaultDetail), Action="Erp:BO:Customer/CustomerSvcContract/DeleteBTAddressEpicorFaultDetail" +
            "Fault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        Jalnotec.WIS.Epicor.Epicor10CustomerService.DeleteBTAddressResponse DeleteBTAddress(Jalnotec.WIS.Epicor.Epicor10CustomerService.DeleteBTAddressRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/DeleteBTAddress", ReplyAction="Erp:BO:Customer/CustomerSvcContract/DeleteBTAddressResponse")]
        System.Threading.Tasks.Task<Jalnotec.WIS.Epicor.Epicor10CustomerService.DeleteBTAddressResponse> DeleteBTAddressAsync(Jalnotec.WIS.Epicor.Epicor10CustomerService.DeleteBTAddressRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/ETCAfterAddrVal", ReplyAction="Erp:BO:Customer/CustomerSvcContract/ETCAfterAddrValResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Jalnotec.WIS.Epicor.Epicor10CustomerService.EpicorFaultDetail), Action="Erp:BO:Customer/CustomerSvcContract/ETCAfterAddrValEpicorFaultDetailFa" +
            "ult", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        Jalnotec.WIS.Epicor.Epicor10CustomerService.ETCAfterAddrValResponse ETCAfterAddrVal(Jalnotec.WIS.Epicor.Epicor10CustomerService.ETCAfterAddrValRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/ETCAfterAddrVal", ReplyAction="Erp:BO:Customer/CustomerSvcContract/ETCAfterAddrValResponse")]
        System.Threading.Tasks.Task<Jalnotec.WIS.Epicor.Epicor10CustomerService.ETCAfterAddrValResponse> ETCAfterAddrValAsync(Jalnotec.WIS.Epicor.Epicor10CustomerService.ETCAfterAddrValRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/ETCValidateAddress", ReplyAction="Erp:BO:Customer/CustomerSvcContract/ETCValidateAddressResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Jalnotec.WIS.Epicor.Epicor10CustomerService.EpicorFaultDetail), Action="Erp:BO:Customer/CustomerSvcContract/ETCValidateAddressEpicorFaultDetailFau" +
            "lt", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        Jalnotec.WIS.Epicor.Epicor10CustomerService.ETCValidateAddressResponse ETCValidateAddress(Jalnotec.WIS.Epicor.Epicor10CustomerService.ETCValidateAddressRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/ETCValidateAddress", ReplyAction="Erp:BO:Customer/CustomerSvcContract/ETCValidateAddressResponse")]
        System.Threading.Tasks.Task<Jalnotec.WIS.Epicor.Epicor10CustomerService.ETCValidateAddressResponse> ETCValidateAddressAsync(Jalnotec.WIS.Epicor.Epicor10CustomerService.ETCValidateAddressRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/GenerateMandateReference", ReplyAction="Erp:BO:Customer/CustomerSvcContract/GenerateMandateReferenceResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Jalnotec.WIS.Epicor.Epicor10CustomerService.EpicorFaultDetail), Action="Erp:BO:Customer/CustomerSvcContract/GenerateMandateReferenceEpicorFaultDetailF" +
            "ault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="mandateReference")]
        string GenerateMandateReference(int custNum);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/GenerateMandateReference", ReplyAction="Erp:BO:Customer/CustomerSvcContract/GenerateMandateReferenceResponse")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="mandateReference")]
        System.Threading.Tasks.Task<string> GenerateMandateReferenceAsync(int custNum);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/GetAddrElementList", ReplyAction="Erp:BO:Customer/CustomerSvcContract/GetAddrElementListResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Jalnotec.WIS.Epicor.Epicor10CustomerService.EpicorFaultDetail), Action="Erp:BO:Customer/CustomerSvcContract/GetAddrElementListEpicorFaultDetailF" +
            "ault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="addrElementList")]
        string GetAddrElementList();
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/GetAddrElementList", ReplyAction="Erp:BO:Customer/CustomerSvcContract/GetAddrElementListResponse")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="addrElementList")]
        System.Threading.Tasks.Task<string> GetAddrElementListAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/GetAllShipTo", ReplyAction="Erp:BO:Customer/CustomerSvcContract/GetAllShipToResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Jalnotec.WIS.Epicor.Epicor10CustomerService.EpicorFaultDetail), Action="Erp:BO:Customer/CustomerSvcContract/GetAllShipToEpicorFaultDetailFaul" +
            "t", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        Jalnotec.WIS.Epicor.Epicor10CustomerService.GetAllShipToResponse GetAllShipTo(Jalnotec.WIS.Epicor.Epicor10CustomerService.GetAllShipToRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/GetAllShipTo", ReplyAction="Erp:BO:Customer/CustomerSvcContract/GetAllShipToResponse")]
        System.Threading.Tasks.Task<Jalnotec.WIS.Epicor.Epicor10CustomerService.GetAllShipToResponse> GetAllShipToAsync(Jalnotec.WIS.Epicor.Epicor10CustomerService.GetAllShipToRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/GetAltShipTo", ReplyAction="Erp:BO:Customer/CustomerSvcContract/GetAltShipToResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Jalnotec.WIS.Epicor.Epicor10CustomerService.EpicorFaultDetail), Action="Erp:BO:Customer/CustomerSvcContract/GetAltShipToEpicorFaultDetailFaul" +
            "t", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        Jalnotec.WIS.Epicor.Epicor10CustomerService.CustomerTableset GetAltShipTo(string CustID, string ShipToNum, int MasterCustNum, string MasterShipToNum);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/GetAltShipTo", ReplyAction="Erp:BO:Customer/CustomerSvcContract/GetAltShipToResponse")]
        System.Threading.Tasks.Task<Jalnotec.WIS.Epicor.Epicor10CustomerService.CustomerTableset> GetAltShipToAsync(string CustID, string ShipToNum, int MasterCustNum, string MasterShipToNum);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/GetBankAccountList", ReplyAction="Erp:BO:Customer/CustomerSvcContract/GetBankAccountListResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Jalnotec.WIS.Epicor.Epicor10CustomerService.EpicorFaultDetail), Action="Erp:BO:Customer/CustomerSvcContract/GetBankAccountListEpicorFaultDetail" +
            "Fault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="opBankAccountList")]
        string GetBankAccountList();
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/GetBankAccountList", ReplyAction="Erp:BO:Customer/CustomerSvcContract/GetBankAccountListResponse")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="opBankAccountList")]
        System.Threading.Tasks.Task<string> GetBankAccountListAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/GetBillDayList", ReplyAction="Erp:BO:Customer/CustomerSvcContract/GetBillDayListResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Jalnotec.WIS.Epicor.Epicor10CustomerService.EpicorFaultDetail), Action="Erp:BO:Customer/CustomerSvcContract/GetBillDayListEpicorFaultDetailFa" +
            "ult", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="billDayList")]
        string GetBillDayList(string billFreq);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/GetBillDayList", ReplyAction="Erp:BO:Customer/CustomerSvcContract/GetBillDayListResponse")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="billDayList")]
        System.Threading.Tasks.Task<string> GetBillDayListAsync(string billFreq);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/GetBillToRefs", ReplyAction="Erp:BO:Customer/CustomerSvcContract/GetBillToRefsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Jalnotec.WIS.Epicor.Epicor10CustomerService.EpicorFaultDetail), Action="Erp:BO:Customer/CustomerSvcContract/GetBillToRefsEpicorFaultDetailF" +
            "ault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        Jalnotec.WIS.Epicor.Epicor10CustomerService.BillToRefsTableset GetBillToRefs(string CustID);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/GetBillToRefs", ReplyAction="Erp:BO:Customer/CustomerSvcContract/GetBillToRefsResponse")]
        System.Threading.Tasks.Task<Jalnotec.WIS.Epicor.Epicor10CustomerService.BillToRefsTableset> GetBillToRefsAsync(string CustID);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/GetByCustID", ReplyAction="Erp:BO:Customer/CustomerSvcContract/GetByCustIDResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Jalnotec.WIS.Epicor.Epicor10CustomerService.EpicorFaultDetail), Action="Erp:BO:Customer/CustomerSvcContract/GetByCustIDEpicorFaultDetailF" +
            "ault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        Jalnotec.WIS.Epicor.Epicor10CustomerService.CustomerTableset GetByCustID(string custID, bool withShipTo);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/GetByCustID", ReplyAction="Erp:BO:Customer/CustomerSvcContract/GetByCustIDResponse")]
        System.Threading.Tasks.Task<Jalnotec.WIS.Epicor.Epicor10CustomerService.CustomerTableset> GetByCustIDAsync(string custID, bool withShipTo);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/GetCompanyDataForMandate", ReplyAction="Erp:BO:Customer/CustomerSvcContract/GetCompanyDataForMandateResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Jalnotec.WIS.Epicor.Epicor10CustomerService.EpicorFaultDetail), Action="Erp:BO:Customer/CustomerSvcContract/GetCompanyDataForMandateEpicorFaultD" +
            "etailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        Jalnotec.WIS.Epicor.Epicor10CustomerService.GetCompanyDataForMandateResponse GetCompanyDataForMandate(Jalnotec.WIS.Epicor.Epicor10CustomerService.GetCompanyDataForMandateRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/GetCompanyDataForMandate", ReplyAction="Erp:BO:Customer/CustomerSvcContract/GetCompanyDataForMandateResponse")]
        System.Threading.Tasks.Task<Jalnotec.WIS.Epicor.Epicor10CustomerService.GetCompanyDataForMandateResponse> GetCompanyDataForMandateAsync(Jalnotec.WIS.Epicor.Epicor10CustomerService.GetCompanyDataForMandateRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/GetCustBillToForLink", ReplyAction="Erp:BO:Customer/CustomerSvcContract/GetCustBillToForLinkResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Jalnotec.WIS.Epicor.Epicor10CustomerService.EpicorFaultDetail), Action="Erp:BO:Customer/CustomerSvcContract/GetCustBillToForLinkEpicorFaultDetailF" +
            "ault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        Jalnotec.WIS.Epicor.Epicor10CustomerService.CustomerTableset GetCustBillToForLink(string CustID);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/GetCustBillToForLink", ReplyAction="Erp:BO:Customer/CustomerSvcContract/GetCustBillToForLinkResponse")]
        System.Threading.Tasks.Task<Jalnotec.WIS.Epicor.Epicor10CustomerService.CustomerTableset> GetCustBillToForLinkAsync(string CustID);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/GetCustomer", ReplyAction="Erp:BO:Customer/CustomerSvcContract/GetCustomerResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Jalnotec.WIS.Epicor.Epicor10CustomerService.EpicorFaultDetail), Action="Erp:BO:Customer/CustomerSvcContract/GetCustomerEpicorFaultDetailFa" +
            "ult", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        Jalnotec.WIS.Epicor.Epicor10CustomerService.CustomerTableset GetCustomer(string CustID);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/GetCustomer", ReplyAction="Erp:BO:Customer/CustomerSvcContract/GetCustomerResponse")]
        System.Threading.Tasks.Task<Jalnotec.WIS.Epicor.Epicor10CustomerService.CustomerTableset> GetCustomerAsync(string CustID);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/GetCustomerDataForMandate", ReplyAction="Erp:BO:Customer/CustomerSvcContract/GetCustomerDataForMandateResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Jalnotec.WIS.Epicor.Epicor10CustomerService.EpicorFaultDetail), Action="Erp:BO:Customer/CustomerSvcContract/GetCustomerDataForMandateEpicorFaultD" +
            "etailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        Jalnotec.WIS.Epicor.Epicor10CustomerService.GetCustomerDataForMandateResponse GetCustomerDataForMandate(Jalnotec.WIS.Epicor.Epicor10CustomerService.GetCustomerDataForMandateRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/GetCustomerDataForMandate", ReplyAction="Erp:BO:Customer/CustomerSvcContract/GetCustomerDataForMandateResponse")]
        System.Threading.Tasks.Task<Jalnotec.WIS.Epicor.Epicor10CustomerService.GetCustomerDataForMandateResponse> GetCustomerDataForMandateAsync(Jalnotec.WIS.Epicor.Epicor10CustomerService.GetCustomerDataForMandateRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/GetCustomerForLink", ReplyAction="Erp:BO:Customer/CustomerSvcContract/GetCustomerForLinkResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Jalnotec.WIS.Epicor.Epicor10CustomerService.EpicorFaultDetail), Action="Erp:BO:Customer/CustomerSvcContract/GetCustomerForLinkEpicorFaultDetailF" +
            "ault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        Jalnotec.WIS.Epicor.Epicor10CustomerService.CustomerTableset GetCustomerForLink(string CustID);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/GetCustomerForLink", ReplyAction="Erp:BO:Customer/CustomerSvcContract/GetCustomerForLinkResponse")]
        System.Threading.Tasks.Task<Jalnotec.WIS.Epicor.Epicor10CustomerService.CustomerTableset> GetCustomerForLinkAsync(string CustID);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/GetCustomerTerritory", ReplyAction="Erp:BO:Customer/CustomerSvcContract/GetCustomerTerritoryResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Jalnotec.WIS.Epicor.Epicor10CustomerService.EpicorFaultDetail), Action="Erp:BO:Customer/CustomerSvcContract/GetCustomerTerritoryEpicorFaultD" +
            "etailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        Jalnotec.WIS.Epicor.Epicor10CustomerService.GetCustomerTerritoryResponse GetCustomerTerritory(Jalnotec.WIS.Epicor.Epicor10CustomerService.GetCustomerTerritoryRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/GetCustomerTerritory", ReplyAction="Erp:BO:Customer/CustomerSvcContract/GetCustomerTerritoryResponse")]
        System.Threading.Tasks.Task<Jalnotec.WIS.Epicor.Epicor10CustomerService.GetCustomerTerritoryResponse> GetCustomerTerritoryAsync(Jalnotec.WIS.Epicor.Epicor10CustomerService.GetCustomerTerritoryRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/GetDisabledFields", ReplyAction="Erp:BO:Customer/CustomerSvcContract/GetDisabledFieldsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Jalnotec.WIS.Epicor.Epicor10CustomerService.EpicorFaultDetail), Action="Erp:BO:Customer/CustomerSvcContract/GetDisabledFieldsEpicorFaultDeta" +
            "ilFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="FieldList")]
        string GetDisabledFields();
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/GetDisabledFields", ReplyAction="Erp:BO:Customer/CustomerSvcContract/GetDisabledFieldsResponse")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="FieldList")]
        System.Threading.Tasks.Task<string> GetDisabledFieldsAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/GetGlbCustomerList", ReplyAction="Erp:BO:Customer/CustomerSvcContract/GetGlbCustomerListResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Jalnotec.WIS.Epicor.Epicor10CustomerService.EpicorFaultDetail), Action="Erp:BO:Customer/CustomerSvcContract/GetGlbCustomerListEpicorFaultDe" +
            "tailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        Jalnotec.WIS.Epicor.Epicor10CustomerService.GlbCustomerTableset GetGlbCustomerList(string GlbCustNumList);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/GetGlbCustomerList", ReplyAction="Erp:BO:Customer/CustomerSvcContract/GetGlbCustomerListResponse")]
        System.Threading.Tasks.Task<Jalnotec.WIS.Epicor.Epicor10CustomerService.GlbCustomerTableset> GetGlbCustomerListAsync(string GlbCustNumList);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/GetListCustom", ReplyAction="Erp:BO:Customer/CustomerSvcContract/GetListCustomResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Jalnotec.WIS.Epicor.Epicor10CustomerService.EpicorFaultDetail), Action="Erp:BO:Customer/CustomerSvcContract/GetListCustomEpicorFaultDet" +
            "ailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        Jalnotec.WIS.Epicor.Epicor10CustomerService.GetListCustomResponse GetListCustom(Jalnotec.WIS.Epicor.Epicor10CustomerService.GetListCustomRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/GetListCustom", ReplyAction="Erp:BO:Customer/CustomerSvcContract/GetListCustomResponse")]
        System.Threading.Tasks.Task<Jalnotec.WIS.Epicor.Epicor10CustomerService.GetListCustomResponse> GetListCustomAsync(Jalnotec.WIS.Epicor.Epicor10CustomerService.GetListCustomRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/GetListFromSelectedKeys", ReplyAction="Erp:BO:Customer/CustomerSvcContract/GetListFromSelectedKeysResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Jalnotec.WIS.Epicor.Epicor10CustomerService.EpicorFaultDetail), Action="Erp:BO:Customer/CustomerSvcContract/GetListFromSelectedKeysEpicorFault" +
            "DetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        Jalnotec.WIS.Epicor.Epicor10CustomerService.GetListFromSelectedKeysResponse GetListFromSelectedKeys(Jalnotec.WIS.Epicor.Epicor10CustomerService.GetListFromSelectedKeysRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/GetListFromSelectedKeys", ReplyAction="Erp:BO:Customer/CustomerSvcContract/GetListFromSelectedKeysResponse")]
        System.Threading.Tasks.Task<Jalnotec.WIS.Epicor.Epicor10CustomerService.GetListFromSelectedKeysResponse> GetListFromSelectedKeysAsync(Jalnotec.WIS.Epicor.Epicor10CustomerService.GetListFromSelectedKeysRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/GetNewAltShipTo", ReplyAction="Erp:BO:Customer/CustomerSvcContract/GetNewAltShipToResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Jalnotec.WIS.Epicor.Epicor10CustomerService.EpicorFaultDetail), Action="Erp:BO:Customer/CustomerSvcContract/GetNewAltShipToEpicorFaultDet" +
            "ailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        Jalnotec.WIS.Epicor.Epicor10CustomerService.CustomerTableset GetNewAltShipTo(string CustID, string ShipToNum);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/GetNewAltShipTo", ReplyAction="Erp:BO:Customer/CustomerSvcContract/GetNewAltShipToResponse")]
        System.Threading.Tasks.Task<Jalnotec.WIS.Epicor.Epicor10CustomerService.CustomerTableset> GetNewAltShipToAsync(string CustID, string ShipToNum);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/GetParentCustInfo", ReplyAction="Erp:BO:Customer/CustomerSvcContract/GetParentCustInfoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Jalnotec.WIS.Epicor.Epicor10CustomerService.EpicorFaultDetail), Action="Erp:BO:Customer/CustomerSvcContract/GetParentCustInfoEpicorFaultDetailF" +
            "ault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        Jalnotec.WIS.Epicor.Epicor10CustomerService.GetParentCustInfoResponse GetParentCustInfo(Jalnotec.WIS.Epicor.Epicor10CustomerService.GetParentCustInfoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/GetParentCustInfo", ReplyAction="Erp:BO:Customer/CustomerSvcContract/GetParentCustInfoResponse")]
        System.Threading.Tasks.Task<Jalnotec.WIS.Epicor.Epicor10CustomerService.GetParentCustInfoResponse> GetParentCustInfoAsync(Jalnotec.WIS.Epicor.Epicor10CustomerService.GetParentCustInfoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/GetShipTo", ReplyAction="Erp:BO:Customer/CustomerSvcContract/GetShipToResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Jalnotec.WIS.Epicor.Epicor10CustomerService.EpicorFaultDetail), Action="Erp:BO:Customer/CustomerSvcContract/GetShipToEpicorFaultDetailFa" +
            "ult", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        Jalnotec.WIS.Epicor.Epicor10CustomerService.CustomerTableset GetShipTo(string CustID, string ShipToNum);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/GetShipTo", ReplyAction="Erp:BO:Customer/CustomerSvcContract/GetShipToResponse")]
        System.Threading.Tasks.Task<Jalnotec.WIS.Epicor.Epicor10CustomerService.CustomerTableset> GetShipToAsync(string CustID, string ShipToNum);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/GetShipToForLink", ReplyAction="Erp:BO:Customer/CustomerSvcContract/GetShipToForLinkResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Jalnotec.WIS.Epicor.Epicor10CustomerService.EpicorFaultDetail), Action="Erp:BO:Customer/CustomerSvcContract/GetShipToForLinkEpicorFaultDetail" +
            "Fault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        Jalnotec.WIS.Epicor.Epicor10CustomerService.CustomerTableset GetShipToForLink(string CustID, string ShipToNum);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:Customer/CustomerSvcContract/GetShipToForLink", ReplyAction="Erp:BO:Customer/CustomerSvcContract/GetShipToForLinkResponse")]
        System.Threading.Tasks.Task<Jalnotec.WIS.Epicor.Epicor10CustomerService.CustomerTableset> GetShipToForLinkAsync(string CustID, string ShipToNum);
    }
}
