#pragma warning disable 1591

namespace Jalnotec.WIS.Epicor.Epicor10CustCntService {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="Erp:BO:CustCnt", ConfigurationName="Epicor10CustCntService.CustCntSvcContract")]
    public interface CustCntSvcContract {
        
        // CODEGEN: Generating message contract since the wrapper name (GetNewCustCnt_Input) of message GetNewCustCnt_Input does not match the default value (GetNewCustCnt)
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CustCnt/CustCntSvcContract/GetNewCustCnt", ReplyAction="Erp:BO:CustCnt/CustCntSvcContract/GetNewCustCntResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:CustCnt/CustCntSvcContract/GetNewCustCntEpicorFaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        GetNewCustCntResponse GetNewCustCnt(GetNewCustCntRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CustCnt/CustCntSvcContract/GetNewCustCnt", ReplyAction="Erp:BO:CustCnt/CustCntSvcContract/GetNewCustCntResponse")]
        System.Threading.Tasks.Task<GetNewCustCntResponse> GetNewCustCntAsync(GetNewCustCntRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetNewCustCntAttch_Input) of message GetNewCustCntAttch_Input does not match the default value (GetNewCustCntAttch)
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CustCnt/CustCntSvcContract/GetNewCustCntAttch", ReplyAction="Erp:BO:CustCnt/CustCntSvcContract/GetNewCustCntAttchResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:CustCnt/CustCntSvcContract/GetNewCustCntAttchEpicorFaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        GetNewCustCntAttchResponse GetNewCustCntAttch(GetNewCustCntAttchRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CustCnt/CustCntSvcContract/GetNewCustCntAttch", ReplyAction="Erp:BO:CustCnt/CustCntSvcContract/GetNewCustCntAttchResponse")]
        System.Threading.Tasks.Task<GetNewCustCntAttchResponse> GetNewCustCntAttchAsync(GetNewCustCntAttchRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CustCnt/CustCntSvcContract/DeleteByID", ReplyAction="Erp:BO:CustCnt/CustCntSvcContract/DeleteByIDResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:CustCnt/CustCntSvcContract/DeleteByIDEpicorFaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        void DeleteByID(int custNum, string shipToNum, int conNum);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CustCnt/CustCntSvcContract/DeleteByID", ReplyAction="Erp:BO:CustCnt/CustCntSvcContract/DeleteByIDResponse")]
        System.Threading.Tasks.Task DeleteByIDAsync(int custNum, string shipToNum, int conNum);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CustCnt/CustCntSvcContract/GetByID", ReplyAction="Erp:BO:CustCnt/CustCntSvcContract/GetByIDResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:CustCnt/CustCntSvcContract/GetByIDEpicorFaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        CustCntTableset GetByID(int custNum, string shipToNum, int conNum);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CustCnt/CustCntSvcContract/GetByID", ReplyAction="Erp:BO:CustCnt/CustCntSvcContract/GetByIDResponse")]
        System.Threading.Tasks.Task<CustCntTableset> GetByIDAsync(int custNum, string shipToNum, int conNum);
        
        // CODEGEN: Generating message contract since the wrapper name (GetList_Input) of message GetList_Input does not match the default value (GetList)
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CustCnt/CustCntSvcContract/GetList", ReplyAction="Erp:BO:CustCnt/CustCntSvcContract/GetListResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:CustCnt/CustCntSvcContract/GetListEpicorFaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        GetListResponse GetList(GetListRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CustCnt/CustCntSvcContract/GetList", ReplyAction="Erp:BO:CustCnt/CustCntSvcContract/GetListResponse")]
        System.Threading.Tasks.Task<GetListResponse> GetListAsync(GetListRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetRows_Input) of message GetRows_Input does not match the default value (GetRows)
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CustCnt/CustCntSvcContract/GetRows", ReplyAction="Erp:BO:CustCnt/CustCntSvcContract/GetRowsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:CustCnt/CustCntSvcContract/GetRowsEpicorFaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        GetRowsResponse GetRows(GetRowsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CustCnt/CustCntSvcContract/GetRows", ReplyAction="Erp:BO:CustCnt/CustCntSvcContract/GetRowsResponse")]
        System.Threading.Tasks.Task<GetRowsResponse> GetRowsAsync(GetRowsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CustCnt/CustCntSvcContract/GetBySysRowID", ReplyAction="Erp:BO:CustCnt/CustCntSvcContract/GetBySysRowIDResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:CustCnt/CustCntSvcContract/GetBySysRowIDEpicorFaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        CustCntTableset GetBySysRowID(System.Guid id);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CustCnt/CustCntSvcContract/GetBySysRowID", ReplyAction="Erp:BO:CustCnt/CustCntSvcContract/GetBySysRowIDResponse")]
        System.Threading.Tasks.Task<CustCntTableset> GetBySysRowIDAsync(System.Guid id);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CustCnt/CustCntSvcContract/GetBySysRowIDs", ReplyAction="Erp:BO:CustCnt/CustCntSvcContract/GetBySysRowIDsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:CustCnt/CustCntSvcContract/GetBySysRowIDsEpicorFaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        CustCntTableset GetBySysRowIDs(System.Guid[] ids);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CustCnt/CustCntSvcContract/GetBySysRowIDs", ReplyAction="Erp:BO:CustCnt/CustCntSvcContract/GetBySysRowIDsResponse")]
        System.Threading.Tasks.Task<CustCntTableset> GetBySysRowIDsAsync(System.Guid[] ids);
        
        // CODEGEN: Generating message contract since the wrapper name (Update_Input) of message Update_Input does not match the default value (Update)
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CustCnt/CustCntSvcContract/Update", ReplyAction="Erp:BO:CustCnt/CustCntSvcContract/UpdateResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:CustCnt/CustCntSvcContract/UpdateEpicorFaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        UpdateResponse Update(UpdateRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CustCnt/CustCntSvcContract/Update", ReplyAction="Erp:BO:CustCnt/CustCntSvcContract/UpdateResponse")]
        System.Threading.Tasks.Task<UpdateResponse> UpdateAsync(UpdateRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (UpdateExt_Input) of message UpdateExt_Input does not match the default value (UpdateExt)
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CustCnt/CustCntSvcContract/UpdateExt", ReplyAction="Erp:BO:CustCnt/CustCntSvcContract/UpdateExtResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:CustCnt/CustCntSvcContract/UpdateExtEpicorFaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        UpdateExtResponse UpdateExt(UpdateExtRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CustCnt/CustCntSvcContract/UpdateExt", ReplyAction="Erp:BO:CustCnt/CustCntSvcContract/UpdateExtResponse")]
        System.Threading.Tasks.Task<UpdateExtResponse> UpdateExtAsync(UpdateExtRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CustCnt/CustCntSvcContract/GetCustCntGlobalFields", ReplyAction="Erp:BO:CustCnt/CustCntSvcContract/GetCustCntGlobalFieldsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:CustCnt/CustCntSvcContract/GetCustCntGlobalFieldsEpicorFaultDetailFault" +
            "", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        string GetCustCntGlobalFields(int CustNum, string ShiptoNum, int ConNum);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CustCnt/CustCntSvcContract/GetCustCntGlobalFields", ReplyAction="Erp:BO:CustCnt/CustCntSvcContract/GetCustCntGlobalFieldsResponse")]
        System.Threading.Tasks.Task<string> GetCustCntGlobalFieldsAsync(int CustNum, string ShiptoNum, int ConNum);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CustCnt/CustCntSvcContract/CheckEFFieldLength", ReplyAction="Erp:BO:CustCnt/CustCntSvcContract/CheckEFFieldLengthResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:CustCnt/CustCntSvcContract/CheckEFFieldLengthEpicorFaultDetailFault" +
            "", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="vMessage")]
        string CheckEFFieldLength(int vCustNum, string vShipToNum, int vConNum, string vName, string vAddress1, string vAddress2, string vAddress3, string vCity, string vState, string vCorpName, string vFirstName, string vMiddleName, string vLastName, string vInitials);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CustCnt/CustCntSvcContract/CheckEFFieldLength", ReplyAction="Erp:BO:CustCnt/CustCntSvcContract/CheckEFFieldLengthResponse")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="vMessage")]
        System.Threading.Tasks.Task<string> CheckEFFieldLengthAsync(int vCustNum, string vShipToNum, int vConNum, string vName, string vAddress1, string vAddress2, string vAddress3, string vCity, string vState, string vCorpName, string vFirstName, string vMiddleName, string vLastName, string vInitials);
        
        // CODEGEN: Generating message contract since the wrapper name (DefaultName_Input) of message DefaultName_Input does not match the default value (DefaultName)
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CustCnt/CustCntSvcContract/DefaultName", ReplyAction="Erp:BO:CustCnt/CustCntSvcContract/DefaultNameResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:CustCnt/CustCntSvcContract/DefaultNameEpicorFaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        DefaultNameResponse DefaultName(DefaultNameRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CustCnt/CustCntSvcContract/DefaultName", ReplyAction="Erp:BO:CustCnt/CustCntSvcContract/DefaultNameResponse")]
        System.Threading.Tasks.Task<DefaultNameResponse> DefaultNameAsync(DefaultNameRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetGlbCustCntList_Input) of message GetGlbCustCntList_Input does not match the default value (GetGlbCustCntList)
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CustCnt/CustCntSvcContract/GetGlbCustCntList", ReplyAction="Erp:BO:CustCnt/CustCntSvcContract/GetGlbCustCntListResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:CustCnt/CustCntSvcContract/GetGlbCustCntListEpicorFaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        GetGlbCustCntListResponse GetGlbCustCntList(GetGlbCustCntListRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CustCnt/CustCntSvcContract/GetGlbCustCntList", ReplyAction="Erp:BO:CustCnt/CustCntSvcContract/GetGlbCustCntListResponse")]
        System.Threading.Tasks.Task<GetGlbCustCntListResponse> GetGlbCustCntListAsync(GetGlbCustCntListRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetPerConData_Input) of message GetPerConData_Input does not match the default value (GetPerConData)
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CustCnt/CustCntSvcContract/GetPerConData", ReplyAction="Erp:BO:CustCnt/CustCntSvcContract/GetPerConDataResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:CustCnt/CustCntSvcContract/GetPerConDataEpicorFaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        GetPerConDataResponse GetPerConData(GetPerConDataRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CustCnt/CustCntSvcContract/GetPerConData", ReplyAction="Erp:BO:CustCnt/CustCntSvcContract/GetPerConDataResponse")]
        System.Threading.Tasks.Task<GetPerConDataResponse> GetPerConDataAsync(GetPerConDataRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (LinkGlbCustCnt_Input) of message LinkGlbCustCnt_Input does not match the default value (LinkGlbCustCnt)
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CustCnt/CustCntSvcContract/LinkGlbCustCnt", ReplyAction="Erp:BO:CustCnt/CustCntSvcContract/LinkGlbCustCntResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:CustCnt/CustCntSvcContract/LinkGlbCustCntEpicorFaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        LinkGlbCustCntResponse LinkGlbCustCnt(LinkGlbCustCntRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CustCnt/CustCntSvcContract/LinkGlbCustCnt", ReplyAction="Erp:BO:CustCnt/CustCntSvcContract/LinkGlbCustCntResponse")]
        System.Threading.Tasks.Task<LinkGlbCustCntResponse> LinkGlbCustCntAsync(LinkGlbCustCntRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (OnChangeAltShipToContact_Input) of message OnChangeAltShipToContact_Input does not match the default value (OnChangeAltShipToContact)
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CustCnt/CustCntSvcContract/OnChangeAltShipToContact", ReplyAction="Erp:BO:CustCnt/CustCntSvcContract/OnChangeAltShipToContactResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:CustCnt/CustCntSvcContract/OnChangeAltShipToContactEpicorFaultDetailF" +
            "ault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        OnChangeAltShipToContactResponse OnChangeAltShipToContact(OnChangeAltShipToContactRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CustCnt/CustCntSvcContract/OnChangeAltShipToContact", ReplyAction="Erp:BO:CustCnt/CustCntSvcContract/OnChangeAltShipToContactResponse")]
        System.Threading.Tasks.Task<OnChangeAltShipToContactResponse> OnChangeAltShipToContactAsync(OnChangeAltShipToContactRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (SpecialAddressChange_Input) of message SpecialAddressChange_Input does not match the default value (SpecialAddressChange)
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CustCnt/CustCntSvcContract/SpecialAddressChange", ReplyAction="Erp:BO:CustCnt/CustCntSvcContract/SpecialAddressChangeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:CustCnt/CustCntSvcContract/SpecialAddressChangeEpicorFaultDetailFault" +
            "", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        SpecialAddressChangeResponse SpecialAddressChange(SpecialAddressChangeRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CustCnt/CustCntSvcContract/SpecialAddressChange", ReplyAction="Erp:BO:CustCnt/CustCntSvcContract/SpecialAddressChangeResponse")]
        System.Threading.Tasks.Task<SpecialAddressChangeResponse> SpecialAddressChangeAsync(SpecialAddressChangeRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (UpdateECCCustCnt_Input) of message UpdateECCCustCnt_Input does not match the default value (UpdateECCCustCnt)
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CustCnt/CustCntSvcContract/UpdateECCCustCnt", ReplyAction="Erp:BO:CustCnt/CustCntSvcContract/UpdateECCCustCntResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(EpicorFaultDetail), Action="Erp:BO:CustCnt/CustCntSvcContract/UpdateECCCustCntEpicorFaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        UpdateECCCustCntResponse UpdateECCCustCnt(UpdateECCCustCntRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Erp:BO:CustCnt/CustCntSvcContract/UpdateECCCustCnt", ReplyAction="Erp:BO:CustCnt/CustCntSvcContract/UpdateECCCustCntResponse")]
        System.Threading.Tasks.Task<UpdateECCCustCntResponse> UpdateECCCustCntAsync(UpdateECCCustCntRequest request);
    }
}
#pragma warning restore 1591
