namespace Jalnotec.WIS.Epicor.Epicor10CashGrpService {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="Erp:BO:CashGrp", ConfigurationName="Epicor10CashGrpService.CashGrpSvcContract")]
    public interface CashGrpSvcContract {
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashGrp/CashGrpSvcContract/GetNewCashGrp", ReplyAction="Erp:BO:CashGrp/CashGrpSvcContract/GetNewCashGrpResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:CashGrp/CashGrpSvcContract/GetNewCashGrpEpicorFaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        GetNewCashGrpResponse GetNewCashGrp(GetNewCashGrpRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashGrp/CashGrpSvcContract/GetNewCashGrp", ReplyAction="Erp:BO:CashGrp/CashGrpSvcContract/GetNewCashGrpResponse")]
        System.Threading.Tasks.Task<GetNewCashGrpResponse> GetNewCashGrpAsync(GetNewCashGrpRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashGrp/CashGrpSvcContract/DeleteByID", ReplyAction="Erp:BO:CashGrp/CashGrpSvcContract/DeleteByIDResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:CashGrp/CashGrpSvcContract/DeleteByIDEpicorFaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        void DeleteByID(string groupID);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashGrp/CashGrpSvcContract/DeleteByID", ReplyAction="Erp:BO:CashGrp/CashGrpSvcContract/DeleteByIDResponse")]
        System.Threading.Tasks.Task DeleteByIDAsync(string groupID);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashGrp/CashGrpSvcContract/GetByID", ReplyAction="Erp:BO:CashGrp/CashGrpSvcContract/GetByIDResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:CashGrp/CashGrpSvcContract/GetByIDEpicorFaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        CashGrpTableset GetByID(string groupID);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashGrp/CashGrpSvcContract/GetByID", ReplyAction="Erp:BO:CashGrp/CashGrpSvcContract/GetByIDResponse")]
        System.Threading.Tasks.Task<CashGrpTableset> GetByIDAsync(string groupID);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashGrp/CashGrpSvcContract/GetList", ReplyAction="Erp:BO:CashGrp/CashGrpSvcContract/GetListResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:CashGrp/CashGrpSvcContract/GetListEpicorFaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        GetListResponse GetList(GetListRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashGrp/CashGrpSvcContract/GetList", ReplyAction="Erp:BO:CashGrp/CashGrpSvcContract/GetListResponse")]
        System.Threading.Tasks.Task<GetListResponse> GetListAsync(GetListRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashGrp/CashGrpSvcContract/GetRows", ReplyAction="Erp:BO:CashGrp/CashGrpSvcContract/GetRowsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:CashGrp/CashGrpSvcContract/GetRowsEpicorFaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        GetRowsResponse GetRows(GetRowsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashGrp/CashGrpSvcContract/GetRows", ReplyAction="Erp:BO:CashGrp/CashGrpSvcContract/GetRowsResponse")]
        System.Threading.Tasks.Task<GetRowsResponse> GetRowsAsync(GetRowsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashGrp/CashGrpSvcContract/GetBySysRowID", ReplyAction="Erp:BO:CashGrp/CashGrpSvcContract/GetBySysRowIDResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:CashGrp/CashGrpSvcContract/GetBySysRowIDEpicorFaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        CashGrpTableset GetBySysRowID(System.Guid id);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashGrp/CashGrpSvcContract/GetBySysRowID", ReplyAction="Erp:BO:CashGrp/CashGrpSvcContract/GetBySysRowIDResponse")]
        System.Threading.Tasks.Task<CashGrpTableset> GetBySysRowIDAsync(System.Guid id);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashGrp/CashGrpSvcContract/GetBySysRowIDs", ReplyAction="Erp:BO:CashGrp/CashGrpSvcContract/GetBySysRowIDsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:CashGrp/CashGrpSvcContract/GetBySysRowIDsEpicorFaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        CashGrpTableset GetBySysRowIDs(System.Guid[] ids);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashGrp/CashGrpSvcContract/GetBySysRowIDs", ReplyAction="Erp:BO:CashGrp/CashGrpSvcContract/GetBySysRowIDsResponse")]
        System.Threading.Tasks.Task<CashGrpTableset> GetBySysRowIDsAsync(System.Guid[] ids);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashGrp/CashGrpSvcContract/Update", ReplyAction="Erp:BO:CashGrp/CashGrpSvcContract/UpdateResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:CashGrp/CashGrpSvcContract/UpdateEpicorFaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        UpdateResponse Update(UpdateRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashGrp/CashGrpSvcContract/Update", ReplyAction="Erp:BO:CashGrp/CashGrpSvcContract/UpdateResponse")]
        System.Threading.Tasks.Task<UpdateResponse> UpdateAsync(UpdateRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashGrp/CashGrpSvcContract/UpdateExt", ReplyAction="Erp:BO:CashGrp/CashGrpSvcContract/UpdateExtResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:CashGrp/CashGrpSvcContract/UpdateExtEpicorFaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        UpdateExtResponse UpdateExt(UpdateExtRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashGrp/CashGrpSvcContract/UpdateExt", ReplyAction="Erp:BO:CashGrp/CashGrpSvcContract/UpdateExtResponse")]
        System.Threading.Tasks.Task<UpdateExtResponse> UpdateExtAsync(UpdateExtRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashGrp/CashGrpSvcContract/GetCodeDescList", ReplyAction="Erp:BO:CashGrp/CashGrpSvcContract/GetCodeDescListResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:CashGrp/CashGrpSvcContract/GetCodeDescListEpicorFaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        string GetCodeDescList(string tableName, string fieldName);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashGrp/CashGrpSvcContract/GetCodeDescList", ReplyAction="Erp:BO:CashGrp/CashGrpSvcContract/GetCodeDescListResponse")]
        System.Threading.Tasks.Task<string> GetCodeDescListAsync(string tableName, string fieldName);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashGrp/CashGrpSvcContract/BeforeGetByID", ReplyAction="Erp:BO:CashGrp/CashGrpSvcContract/BeforeGetByIDResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:CashGrp/CashGrpSvcContract/BeforeGetByIDEpicorFaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        BeforeGetByIDResponse BeforeGetByID(BeforeGetByIDRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashGrp/CashGrpSvcContract/BeforeGetByID", ReplyAction="Erp:BO:CashGrp/CashGrpSvcContract/BeforeGetByIDResponse")]
        System.Threading.Tasks.Task<BeforeGetByIDResponse> BeforeGetByIDAsync(BeforeGetByIDRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashGrp/CashGrpSvcContract/DeleteZeroAmtTaxRec", ReplyAction="Erp:BO:CashGrp/CashGrpSvcContract/DeleteZeroAmtTaxRecResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:CashGrp/CashGrpSvcContract/DeleteZeroAmtTaxRecEpicorFaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        void DeleteZeroAmtTaxRec(string postGroupID);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashGrp/CashGrpSvcContract/DeleteZeroAmtTaxRec", ReplyAction="Erp:BO:CashGrp/CashGrpSvcContract/DeleteZeroAmtTaxRecResponse")]
        System.Threading.Tasks.Task DeleteZeroAmtTaxRecAsync(string postGroupID);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashGrp/CashGrpSvcContract/GetGrpBankInfo", ReplyAction="Erp:BO:CashGrp/CashGrpSvcContract/GetGrpBankInfoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:CashGrp/CashGrpSvcContract/GetGrpBankInfoEpicorFaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        GetGrpBankInfoResponse GetGrpBankInfo(GetGrpBankInfoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashGrp/CashGrpSvcContract/GetGrpBankInfo", ReplyAction="Erp:BO:CashGrp/CashGrpSvcContract/GetGrpBankInfoResponse")]
        System.Threading.Tasks.Task<GetGrpBankInfoResponse> GetGrpBankInfoAsync(GetGrpBankInfoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashGrp/CashGrpSvcContract/GetGrpFiscal", ReplyAction="Erp:BO:CashGrp/CashGrpSvcContract/GetGrpFiscalResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:CashGrp/CashGrpSvcContract/GetGrpFiscalEpicorFaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        GetGrpFiscalResponse GetGrpFiscal(GetGrpFiscalRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashGrp/CashGrpSvcContract/GetGrpFiscal", ReplyAction="Erp:BO:CashGrp/CashGrpSvcContract/GetGrpFiscalResponse")]
        System.Threading.Tasks.Task<GetGrpFiscalResponse> GetGrpFiscalAsync(GetGrpFiscalRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashGrp/CashGrpSvcContract/GetNewCashGrpForPI", ReplyAction="Erp:BO:CashGrp/CashGrpSvcContract/GetNewCashGrpForPIResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:CashGrp/CashGrpSvcContract/GetNewCashGrpForPIEpicorFaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        GetNewCashGrpForPIResponse GetNewCashGrpForPI(GetNewCashGrpForPIRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashGrp/CashGrpSvcContract/GetNewCashGrpForPI", ReplyAction="Erp:BO:CashGrp/CashGrpSvcContract/GetNewCashGrpForPIResponse")]
        System.Threading.Tasks.Task<GetNewCashGrpForPIResponse> GetNewCashGrpForPIAsync(GetNewCashGrpForPIRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashGrp/CashGrpSvcContract/GetNewCashGrpForPIStatus", ReplyAction="Erp:BO:CashGrp/CashGrpSvcContract/GetNewCashGrpForPIStatusResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:CashGrp/CashGrpSvcContract/GetNewCashGrpForPIStatusEpicorFaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        GetNewCashGrpForPIStatusResponse GetNewCashGrpForPIStatus(GetNewCashGrpForPIStatusRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashGrp/CashGrpSvcContract/GetNewCashGrpForPIStatus", ReplyAction="Erp:BO:CashGrp/CashGrpSvcContract/GetNewCashGrpForPIStatusResponse")]
        System.Threading.Tasks.Task<GetNewCashGrpForPIStatusResponse> GetNewCashGrpForPIStatusAsync(GetNewCashGrpForPIStatusRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashGrp/CashGrpSvcContract/GetPIGroupByID", ReplyAction="Erp:BO:CashGrp/CashGrpSvcContract/GetPIGroupByIDResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:CashGrp/CashGrpSvcContract/GetPIGroupByIDEpicorFaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        CashGrpTableset GetPIGroupByID(string groupID);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashGrp/CashGrpSvcContract/GetPIGroupByID", ReplyAction="Erp:BO:CashGrp/CashGrpSvcContract/GetPIGroupByIDResponse")]
        System.Threading.Tasks.Task<CashGrpTableset> GetPIGroupByIDAsync(string groupID);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashGrp/CashGrpSvcContract/GetPIStatusGroupByID", ReplyAction="Erp:BO:CashGrp/CashGrpSvcContract/GetPIStatusGroupByIDResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:CashGrp/CashGrpSvcContract/GetPIStatusGroupByIDEpicorFaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        CashGrpTableset GetPIStatusGroupByID(string groupID);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashGrp/CashGrpSvcContract/GetPIStatusGroupByID", ReplyAction="Erp:BO:CashGrp/CashGrpSvcContract/GetPIStatusGroupByIDResponse")]
        System.Threading.Tasks.Task<CashGrpTableset> GetPIStatusGroupByIDAsync(string groupID);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashGrp/CashGrpSvcContract/LeaveCashGrp", ReplyAction="Erp:BO:CashGrp/CashGrpSvcContract/LeaveCashGrpResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:CashGrp/CashGrpSvcContract/LeaveCashGrpEpicorFaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        void LeaveCashGrp(string groupID);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashGrp/CashGrpSvcContract/LeaveCashGrp", ReplyAction="Erp:BO:CashGrp/CashGrpSvcContract/LeaveCashGrpResponse")]
        System.Threading.Tasks.Task LeaveCashGrpAsync(string groupID);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashGrp/CashGrpSvcContract/PrePostEPGroup", ReplyAction="Erp:BO:CashGrp/CashGrpSvcContract/PrePostEPGroupResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:CashGrp/CashGrpSvcContract/PrePostEPGroupEpicorFaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        PrePostEPGroupResponse PrePostEPGroup(PrePostEPGroupRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashGrp/CashGrpSvcContract/PrePostEPGroup", ReplyAction="Erp:BO:CashGrp/CashGrpSvcContract/PrePostEPGroupResponse")]
        System.Threading.Tasks.Task<PrePostEPGroupResponse> PrePostEPGroupAsync(PrePostEPGroupRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CashGrp/CashGrpSvcContract/PrePostGroup", ReplyAction="Erp:BO:CashGrp/CashGrpSvcContract/PrePostGroupResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:CashGrp/CashGrpSvcContract/PrePostGroupEpicorFaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        PrePostGroupResponse PrePostGroup(PrePostGroupRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "Erp:BO:CashGrp/CashGrpSvcContract/PrePostGroup", ReplyAction = "Erp:BO:CashGrp/CashGrpSvcContract/PrePostGroupResponse")]
        System.Threading.Tasks.Task<PrePostGroupResponse> PrePostGroupAsync(PrePostGroupRequest request);
    }
}
