#pragma warning disable 1591

namespace Jalnotec.WIS.Epicor.Epicor10CreditTranService {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="Erp:BO:CreditTran", ConfigurationName="Epicor10CreditTranService.CreditTranSvcContract")]
    public interface CreditTranSvcContract {
        
        // CODEGEN: Generating message contract since the wrapper name (GetNewCreditTran_Input) of message GetNewCreditTran_Input does not match the default value (GetNewCreditTran)
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CreditTran/CreditTranSvcContract/GetNewCreditTran", ReplyAction="Erp:BO:CreditTran/CreditTranSvcContract/GetNewCreditTranResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:CreditTran/CreditTranSvcContract/GetNewCreditTranEpicorFaultDetailFault" +
            "", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        GetNewCreditTranResponse GetNewCreditTran(GetNewCreditTranRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CreditTran/CreditTranSvcContract/GetNewCreditTran", ReplyAction="Erp:BO:CreditTran/CreditTranSvcContract/GetNewCreditTranResponse")]
        System.Threading.Tasks.Task<GetNewCreditTranResponse> GetNewCreditTranAsync(GetNewCreditTranRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CreditTran/CreditTranSvcContract/DeleteByID", ReplyAction="Erp:BO:CreditTran/CreditTranSvcContract/DeleteByIDResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:CreditTran/CreditTranSvcContract/DeleteByIDEpicorFaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        void DeleteByID(System.Nullable<System.DateTime> tranDate, int tranTime, int tranNum);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CreditTran/CreditTranSvcContract/DeleteByID", ReplyAction="Erp:BO:CreditTran/CreditTranSvcContract/DeleteByIDResponse")]
        System.Threading.Tasks.Task DeleteByIDAsync(System.Nullable<System.DateTime> tranDate, int tranTime, int tranNum);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CreditTran/CreditTranSvcContract/GetByID", ReplyAction="Erp:BO:CreditTran/CreditTranSvcContract/GetByIDResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:CreditTran/CreditTranSvcContract/GetByIDEpicorFaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        CreditTranTableset GetByID(System.Nullable<System.DateTime> tranDate, int tranTime, int tranNum);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CreditTran/CreditTranSvcContract/GetByID", ReplyAction="Erp:BO:CreditTran/CreditTranSvcContract/GetByIDResponse")]
        System.Threading.Tasks.Task<CreditTranTableset> GetByIDAsync(System.Nullable<System.DateTime> tranDate, int tranTime, int tranNum);
        
        // CODEGEN: Generating message contract since the wrapper name (GetList_Input) of message GetList_Input does not match the default value (GetList)
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CreditTran/CreditTranSvcContract/GetList", ReplyAction="Erp:BO:CreditTran/CreditTranSvcContract/GetListResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:CreditTran/CreditTranSvcContract/GetListEpicorFaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        GetListResponse GetList(GetListRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CreditTran/CreditTranSvcContract/GetList", ReplyAction="Erp:BO:CreditTran/CreditTranSvcContract/GetListResponse")]
        System.Threading.Tasks.Task<GetListResponse> GetListAsync(GetListRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetRows_Input) of message GetRows_Input does not match the default value (GetRows)
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CreditTran/CreditTranSvcContract/GetRows", ReplyAction="Erp:BO:CreditTran/CreditTranSvcContract/GetRowsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:CreditTran/CreditTranSvcContract/GetRowsEpicorFaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        GetRowsResponse GetRows(GetRowsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CreditTran/CreditTranSvcContract/GetRows", ReplyAction="Erp:BO:CreditTran/CreditTranSvcContract/GetRowsResponse")]
        System.Threading.Tasks.Task<GetRowsResponse> GetRowsAsync(GetRowsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CreditTran/CreditTranSvcContract/GetBySysRowID", ReplyAction="Erp:BO:CreditTran/CreditTranSvcContract/GetBySysRowIDResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:CreditTran/CreditTranSvcContract/GetBySysRowIDEpicorFaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        CreditTranTableset GetBySysRowID(System.Guid id);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CreditTran/CreditTranSvcContract/GetBySysRowID", ReplyAction="Erp:BO:CreditTran/CreditTranSvcContract/GetBySysRowIDResponse")]
        System.Threading.Tasks.Task<CreditTranTableset> GetBySysRowIDAsync(System.Guid id);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CreditTran/CreditTranSvcContract/GetBySysRowIDs", ReplyAction="Erp:BO:CreditTran/CreditTranSvcContract/GetBySysRowIDsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:CreditTran/CreditTranSvcContract/GetBySysRowIDsEpicorFaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        CreditTranTableset GetBySysRowIDs(System.Guid[] ids);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CreditTran/CreditTranSvcContract/GetBySysRowIDs", ReplyAction="Erp:BO:CreditTran/CreditTranSvcContract/GetBySysRowIDsResponse")]
        System.Threading.Tasks.Task<CreditTranTableset> GetBySysRowIDsAsync(System.Guid[] ids);
        
        // CODEGEN: Generating message contract since the wrapper name (Update_Input) of message Update_Input does not match the default value (Update)
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CreditTran/CreditTranSvcContract/Update", ReplyAction="Erp:BO:CreditTran/CreditTranSvcContract/UpdateResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:CreditTran/CreditTranSvcContract/UpdateEpicorFaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        UpdateResponse Update(UpdateRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CreditTran/CreditTranSvcContract/Update", ReplyAction="Erp:BO:CreditTran/CreditTranSvcContract/UpdateResponse")]
        System.Threading.Tasks.Task<UpdateResponse> UpdateAsync(UpdateRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (UpdateExt_Input) of message UpdateExt_Input does not match the default value (UpdateExt)
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CreditTran/CreditTranSvcContract/UpdateExt", ReplyAction="Erp:BO:CreditTran/CreditTranSvcContract/UpdateExtResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:CreditTran/CreditTranSvcContract/UpdateExtEpicorFaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        UpdateExtResponse UpdateExt(UpdateExtRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CreditTran/CreditTranSvcContract/UpdateExt", ReplyAction="Erp:BO:CreditTran/CreditTranSvcContract/UpdateExtResponse")]
        System.Threading.Tasks.Task<UpdateExtResponse> UpdateExtAsync(UpdateExtRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetRowsContactTracker_Input) of message GetRowsContactTracker_Input does not match the default value (GetRowsContactTracker)
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CreditTran/CreditTranSvcContract/GetRowsContactTracker", ReplyAction="Erp:BO:CreditTran/CreditTranSvcContract/GetRowsContactTrackerResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:CreditTran/CreditTranSvcContract/GetRowsContactTrackerEpicorFaultDetailF" +
            "ault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        GetRowsContactTrackerResponse GetRowsContactTracker(GetRowsContactTrackerRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CreditTran/CreditTranSvcContract/GetRowsContactTracker", ReplyAction="Erp:BO:CreditTran/CreditTranSvcContract/GetRowsContactTrackerResponse")]
        System.Threading.Tasks.Task<GetRowsContactTrackerResponse> GetRowsContactTrackerAsync(GetRowsContactTrackerRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetRowsForCreditCard_Input) of message GetRowsForCreditCard_Input does not match the default value (GetRowsForCreditCard)
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CreditTran/CreditTranSvcContract/GetRowsForCreditCard", ReplyAction="Erp:BO:CreditTran/CreditTranSvcContract/GetRowsForCreditCardResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:CreditTran/CreditTranSvcContract/GetRowsForCreditCardEpicorFaultDetailFa" +
            "ult", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        GetRowsForCreditCardResponse GetRowsForCreditCard(GetRowsForCreditCardRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CreditTran/CreditTranSvcContract/GetRowsForCreditCard", ReplyAction="Erp:BO:CreditTran/CreditTranSvcContract/GetRowsForCreditCardResponse")]
        System.Threading.Tasks.Task<GetRowsForCreditCardResponse> GetRowsForCreditCardAsync(GetRowsForCreditCardRequest request);
    }
}
#pragma warning restore 1591
