namespace Jalnotec.WIS.Epicor.Epicor10SessionModService {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="Ice:Lib:SessionMod", ConfigurationName="Epicor10SessionModService.SessionModSvcContract")]
    public interface SessionModSvcContract {
        
        [System.ServiceModel.OperationContractAttribute(Action="Ice:Lib:SessionMod/SessionModSvcContract/GetCountryGroupCode", ReplyAction="Ice:Lib:SessionMod/SessionModSvcContract/GetCountryGroupCodeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Jalnotec.WIS.Epicor.Epicor10SessionModService.EpicorFaultDetail), Action="Ice:Lib:SessionMod/SessionModSvcContract/GetCountryGroupCodeEpicorFaultDetailFa" +
            "ult", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        Jalnotec.WIS.Epicor.Epicor10SessionModService.GetCountryGroupCodeResponse GetCountryGroupCode(Jalnotec.WIS.Epicor.Epicor10SessionModService.GetCountryGroupCodeRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Ice:Lib:SessionMod/SessionModSvcContract/GetCountryGroupCode", ReplyAction="Ice:Lib:SessionMod/SessionModSvcContract/GetCountryGroupCodeResponse")]
        System.Threading.Tasks.Task<Jalnotec.WIS.Epicor.Epicor10SessionModService.GetCountryGroupCodeResponse> GetCountryGroupCodeAsync(Jalnotec.WIS.Epicor.Epicor10SessionModService.GetCountryGroupCodeRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Ice:Lib:SessionMod/SessionModSvcContract/GetSolutionID", ReplyAction="Ice:Lib:SessionMod/SessionModSvcContract/GetSolutionIDResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Jalnotec.WIS.Epicor.Epicor10SessionModService.EpicorFaultDetail), Action="Ice:Lib:SessionMod/SessionModSvcContract/GetSolutionIDEpicorFaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="solutionID")]
        string GetSolutionID(string userID, string companyID);
        
        [System.ServiceModel.OperationContractAttribute(Action="Ice:Lib:SessionMod/SessionModSvcContract/GetSolutionID", ReplyAction="Ice:Lib:SessionMod/SessionModSvcContract/GetSolutionIDResponse")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="solutionID")]
        System.Threading.Tasks.Task<string> GetSolutionIDAsync(string userID, string companyID);
        
        [System.ServiceModel.OperationContractAttribute(Action="Ice:Lib:SessionMod/SessionModSvcContract/GetLicense", ReplyAction="Ice:Lib:SessionMod/SessionModSvcContract/GetLicenseResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Jalnotec.WIS.Epicor.Epicor10SessionModService.EpicorFaultDetail), Action="Ice:Lib:SessionMod/SessionModSvcContract/GetLicenseEpicorFaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        Jalnotec.WIS.Epicor.Epicor10SessionModService.GetLicenseResponse GetLicense(Jalnotec.WIS.Epicor.Epicor10SessionModService.GetLicenseRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Ice:Lib:SessionMod/SessionModSvcContract/GetLicense", ReplyAction="Ice:Lib:SessionMod/SessionModSvcContract/GetLicenseResponse")]
        System.Threading.Tasks.Task<Jalnotec.WIS.Epicor.Epicor10SessionModService.GetLicenseResponse> GetLicenseAsync(Jalnotec.WIS.Epicor.Epicor10SessionModService.GetLicenseRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Ice:Lib:SessionMod/SessionModSvcContract/GetModuleAccess", ReplyAction="Ice:Lib:SessionMod/SessionModSvcContract/GetModuleAccessResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Jalnotec.WIS.Epicor.Epicor10SessionModService.EpicorFaultDetail), Action="Ice:Lib:SessionMod/SessionModSvcContract/GetModuleAccessEpicorFaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="moduleAccessList")]
        System.Collections.Generic.Dictionary<System.Guid, bool> GetModuleAccess();
        
        [System.ServiceModel.OperationContractAttribute(Action="Ice:Lib:SessionMod/SessionModSvcContract/GetModuleAccess", ReplyAction="Ice:Lib:SessionMod/SessionModSvcContract/GetModuleAccessResponse")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="moduleAccessList")]
        System.Threading.Tasks.Task<System.Collections.Generic.Dictionary<System.Guid, bool>> GetModuleAccessAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="Ice:Lib:SessionMod/SessionModSvcContract/SetCompany", ReplyAction="Ice:Lib:SessionMod/SessionModSvcContract/SetCompanyResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Jalnotec.WIS.Epicor.Epicor10SessionModService.EpicorFaultDetail), Action="Ice:Lib:SessionMod/SessionModSvcContract/SetCompanyEpicorFaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        Jalnotec.WIS.Epicor.Epicor10SessionModService.SetCompanyResponse SetCompany(Jalnotec.WIS.Epicor.Epicor10SessionModService.SetCompanyRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Ice:Lib:SessionMod/SessionModSvcContract/SetCompany", ReplyAction="Ice:Lib:SessionMod/SessionModSvcContract/SetCompanyResponse")]
        System.Threading.Tasks.Task<Jalnotec.WIS.Epicor.Epicor10SessionModService.SetCompanyResponse> SetCompanyAsync(Jalnotec.WIS.Epicor.Epicor10SessionModService.SetCompanyRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Ice:Lib:SessionMod/SessionModSvcContract/SetDateFormat", ReplyAction="Ice:Lib:SessionMod/SessionModSvcContract/SetDateFormatResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Jalnotec.WIS.Epicor.Epicor10SessionModService.EpicorFaultDetail), Action="Ice:Lib:SessionMod/SessionModSvcContract/SetDateFormatEpicorFaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        void SetDateFormat(string dateFormat);
        
        [System.ServiceModel.OperationContractAttribute(Action="Ice:Lib:SessionMod/SessionModSvcContract/SetDateFormat", ReplyAction="Ice:Lib:SessionMod/SessionModSvcContract/SetDateFormatResponse")]
        System.Threading.Tasks.Task SetDateFormatAsync(string dateFormat);
        
        [System.ServiceModel.OperationContractAttribute(Action="Ice:Lib:SessionMod/SessionModSvcContract/SetEmployee", ReplyAction="Ice:Lib:SessionMod/SessionModSvcContract/SetEmployeeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Jalnotec.WIS.Epicor.Epicor10SessionModService.EpicorFaultDetail), Action="Ice:Lib:SessionMod/SessionModSvcContract/SetEmployeeEpicorFaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        void SetEmployee(string employeeID);
        
        [System.ServiceModel.OperationContractAttribute(Action="Ice:Lib:SessionMod/SessionModSvcContract/SetEmployee", ReplyAction="Ice:Lib:SessionMod/SessionModSvcContract/SetEmployeeResponse")]
        System.Threading.Tasks.Task SetEmployeeAsync(string employeeID);
        
        [System.ServiceModel.OperationContractAttribute(Action="Ice:Lib:SessionMod/SessionModSvcContract/SetLanguage", ReplyAction="Ice:Lib:SessionMod/SessionModSvcContract/SetLanguageResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Jalnotec.WIS.Epicor.Epicor10SessionModService.EpicorFaultDetail), Action="Ice:Lib:SessionMod/SessionModSvcContract/SetLanguageEpicorFaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        void SetLanguage(string languageID);
        
        [System.ServiceModel.OperationContractAttribute(Action="Ice:Lib:SessionMod/SessionModSvcContract/SetLanguage", ReplyAction="Ice:Lib:SessionMod/SessionModSvcContract/SetLanguageResponse")]
        System.Threading.Tasks.Task SetLanguageAsync(string languageID);
        
        [System.ServiceModel.OperationContractAttribute(Action="Ice:Lib:SessionMod/SessionModSvcContract/SetPlant", ReplyAction="Ice:Lib:SessionMod/SessionModSvcContract/SetPlantResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Jalnotec.WIS.Epicor.Epicor10SessionModService.EpicorFaultDetail), Action="Ice:Lib:SessionMod/SessionModSvcContract/SetPlantEpicorFaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="plantName")]
        string SetPlant(string newPlant);
        
        [System.ServiceModel.OperationContractAttribute(Action="Ice:Lib:SessionMod/SessionModSvcContract/SetPlant", ReplyAction="Ice:Lib:SessionMod/SessionModSvcContract/SetPlantResponse")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="plantName")]
        System.Threading.Tasks.Task<string> SetPlantAsync(string newPlant);
        
        [System.ServiceModel.OperationContractAttribute(Action="Ice:Lib:SessionMod/SessionModSvcContract/SetUser", ReplyAction="Ice:Lib:SessionMod/SessionModSvcContract/SetUserResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Jalnotec.WIS.Epicor.Epicor10SessionModService.EpicorFaultDetail), Action="Ice:Lib:SessionMod/SessionModSvcContract/SetUserEpicorFaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        void SetUser(string uid, string password);
        
        [System.ServiceModel.OperationContractAttribute(Action="Ice:Lib:SessionMod/SessionModSvcContract/SetUser", ReplyAction="Ice:Lib:SessionMod/SessionModSvcContract/SetUserResponse")]
        System.Threading.Tasks.Task SetUserAsync(string uid, string password);
        
        [System.ServiceModel.OperationContractAttribute(Action="Ice:Lib:SessionMod/SessionModSvcContract/SetWorkstation", ReplyAction="Ice:Lib:SessionMod/SessionModSvcContract/SetWorkstationResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Jalnotec.WIS.Epicor.Epicor10SessionModService.EpicorFaultDetail), Action="Ice:Lib:SessionMod/SessionModSvcContract/SetWorkstationEpicorFaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="workstationDescription")]
        string SetWorkstation(string newWorkstationID);
        
        [System.ServiceModel.OperationContractAttribute(Action="Ice:Lib:SessionMod/SessionModSvcContract/SetWorkstation", ReplyAction="Ice:Lib:SessionMod/SessionModSvcContract/SetWorkstationResponse")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="workstationDescription")]
        System.Threading.Tasks.Task<string> SetWorkstationAsync(string newWorkstationID);
        
        [System.ServiceModel.OperationContractAttribute(Action="Ice:Lib:SessionMod/SessionModSvcContract/SetTaskClientID", ReplyAction="Ice:Lib:SessionMod/SessionModSvcContract/SetTaskClientIDResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Jalnotec.WIS.Epicor.Epicor10SessionModService.EpicorFaultDetail), Action="Ice:Lib:SessionMod/SessionModSvcContract/SetTaskClientIDEpicorFaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="taskClientID")]
        string SetTaskClientID(string environmentUserName);
        
        [System.ServiceModel.OperationContractAttribute(Action="Ice:Lib:SessionMod/SessionModSvcContract/SetTaskClientID", ReplyAction="Ice:Lib:SessionMod/SessionModSvcContract/SetTaskClientIDResponse")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="taskClientID")]
        System.Threading.Tasks.Task<string> SetTaskClientIDAsync(string environmentUserName);
        
        [System.ServiceModel.OperationContractAttribute(Action="Ice:Lib:SessionMod/SessionModSvcContract/Handshake", ReplyAction="Ice:Lib:SessionMod/SessionModSvcContract/HandshakeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Jalnotec.WIS.Epicor.Epicor10SessionModService.EpicorFaultDetail), Action="Ice:Lib:SessionMod/SessionModSvcContract/HandshakeEpicorFaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        void Handshake(System.Version clientVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="Ice:Lib:SessionMod/SessionModSvcContract/Handshake", ReplyAction="Ice:Lib:SessionMod/SessionModSvcContract/HandshakeResponse")]
        System.Threading.Tasks.Task HandshakeAsync(System.Version clientVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="Ice:Lib:SessionMod/SessionModSvcContract/HandshakeBaseVersion", ReplyAction="Ice:Lib:SessionMod/SessionModSvcContract/HandshakeBaseVersionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Jalnotec.WIS.Epicor.Epicor10SessionModService.EpicorFaultDetail), Action="Ice:Lib:SessionMod/SessionModSvcContract/HandshakeBaseVersionEpicorFaultDetailFaul" +
            "t", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        void HandshakeBaseVersion(System.Version clientVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="Ice:Lib:SessionMod/SessionModSvcContract/HandshakeBaseVersion", ReplyAction="Ice:Lib:SessionMod/SessionModSvcContract/HandshakeBaseVersionResponse")]
        System.Threading.Tasks.Task HandshakeBaseVersionAsync(System.Version clientVersion);
        
        [System.ServiceModel.OperationContractAttribute(Action="Ice:Lib:SessionMod/SessionModSvcContract/Sync", ReplyAction="Ice:Lib:SessionMod/SessionModSvcContract/SyncResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Jalnotec.WIS.Epicor.Epicor10SessionModService.EpicorFaultDetail), Action="Ice:Lib:SessionMod/SessionModSvcContract/SyncEpicorFaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        Jalnotec.WIS.Epicor.Epicor10SessionModService.SyncResponse Sync(Jalnotec.WIS.Epicor.Epicor10SessionModService.SyncRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Ice:Lib:SessionMod/SessionModSvcContract/Sync", ReplyAction="Ice:Lib:SessionMod/SessionModSvcContract/SyncResponse")]
        System.Threading.Tasks.Task<Jalnotec.WIS.Epicor.Epicor10SessionModService.SyncResponse> SyncAsync(Jalnotec.WIS.Epicor.Epicor10SessionModService.SyncRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Ice:Lib:SessionMod/SessionModSvcContract/Login", ReplyAction="Ice:Lib:SessionMod/SessionModSvcContract/LoginResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Jalnotec.WIS.Epicor.Epicor10SessionModService.EpicorFaultDetail), Action="Ice:Lib:SessionMod/SessionModSvcContract/LoginEpicorFaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        System.Guid Login();
        
        [System.ServiceModel.OperationContractAttribute(Action="Ice:Lib:SessionMod/SessionModSvcContract/Login", ReplyAction="Ice:Lib:SessionMod/SessionModSvcContract/LoginResponse")]
        System.Threading.Tasks.Task<System.Guid> LoginAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="Ice:Lib:SessionMod/SessionModSvcContract/Logout", ReplyAction="Ice:Lib:SessionMod/SessionModSvcContract/LogoutResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Jalnotec.WIS.Epicor.Epicor10SessionModService.EpicorFaultDetail), Action="Ice:Lib:SessionMod/SessionModSvcContract/LogoutEpicorFaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        void Logout();
        
        [System.ServiceModel.OperationContractAttribute(Action="Ice:Lib:SessionMod/SessionModSvcContract/Logout", ReplyAction="Ice:Lib:SessionMod/SessionModSvcContract/LogoutResponse")]
        System.Threading.Tasks.Task LogoutAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="Ice:Lib:SessionMod/SessionModSvcContract/GetLanguage", ReplyAction="Ice:Lib:SessionMod/SessionModSvcContract/GetLanguageResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Jalnotec.WIS.Epicor.Epicor10SessionModService.EpicorFaultDetail), Action="Ice:Lib:SessionMod/SessionModSvcContract/GetLanguageEpicorFaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        string GetLanguage();
        
        [System.ServiceModel.OperationContractAttribute(Action="Ice:Lib:SessionMod/SessionModSvcContract/GetLanguage", ReplyAction="Ice:Lib:SessionMod/SessionModSvcContract/GetLanguageResponse")]
        System.Threading.Tasks.Task<string> GetLanguageAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="Ice:Lib:SessionMod/SessionModSvcContract/InMobileConnect", ReplyAction="Ice:Lib:SessionMod/SessionModSvcContract/InMobileConnectResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Jalnotec.WIS.Epicor.Epicor10SessionModService.EpicorFaultDetail), Action="Ice:Lib:SessionMod/SessionModSvcContract/InMobileConnectEpicorFaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        bool InMobileConnect();
        
        [System.ServiceModel.OperationContractAttribute(Action="Ice:Lib:SessionMod/SessionModSvcContract/InMobileConnect", ReplyAction="Ice:Lib:SessionMod/SessionModSvcContract/InMobileConnectResponse")]
        System.Threading.Tasks.Task<bool> InMobileConnectAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="Ice:Lib:SessionMod/SessionModSvcContract/IsValidSession", ReplyAction="Ice:Lib:SessionMod/SessionModSvcContract/IsValidSessionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Jalnotec.WIS.Epicor.Epicor10SessionModService.EpicorFaultDetail), Action="Ice:Lib:SessionMod/SessionModSvcContract/IsValidSessionEpicorFaultDetailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        bool IsValidSession(string sessionID, string uid);
        
        [System.ServiceModel.OperationContractAttribute(Action="Ice:Lib:SessionMod/SessionModSvcContract/IsValidSession", ReplyAction="Ice:Lib:SessionMod/SessionModSvcContract/IsValidSessionResponse")]
        System.Threading.Tasks.Task<bool> IsValidSessionAsync(string sessionID, string uid);
        
        [System.ServiceModel.OperationContractAttribute(Action="Ice:Lib:SessionMod/SessionModSvcContract/GetCustomVersion", ReplyAction="Ice:Lib:SessionMod/SessionModSvcContract/GetCustomVersionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Jalnotec.WIS.Epicor.Epicor10SessionModService.EpicorFaultDetail), Action="Ice:Lib:SessionMod/SessionModSvcContract/GetCustomVersionEpicorFaultDetailFa" +
            "ult", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        string GetCustomVersion();
        
        [System.ServiceModel.OperationContractAttribute(Action="Ice:Lib:SessionMod/SessionModSvcContract/GetCustomVersion", ReplyAction="Ice:Lib:SessionMod/SessionModSvcContract/GetCustomVersionResponse")]
        System.Threading.Tasks.Task<string> GetCustomVersionAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="Ice:Lib:SessionMod/SessionModSvcContract/GetPatchLevel", ReplyAction="Ice:Lib:SessionMod/SessionModSvcContract/GetPatchLevelResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Jalnotec.WIS.Epicor.Epicor10SessionModService.EpicorFaultDetail), Action="Ice:Lib:SessionMod/SessionModSvcContract/GetPatchLevelEpicorFaultDetailFau" +
            "lt", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        System.Version GetPatchLevel();
        
        [System.ServiceModel.OperationContractAttribute(Action="Ice:Lib:SessionMod/SessionModSvcContract/GetPatchLevel", ReplyAction="Ice:Lib:SessionMod/SessionModSvcContract/GetPatchLevelResponse")]
        System.Threading.Tasks.Task<System.Version> GetPatchLevelAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="Ice:Lib:SessionMod/SessionModSvcContract/GetPatchLevelApp", ReplyAction="Ice:Lib:SessionMod/SessionModSvcContract/GetPatchLevelAppResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Jalnotec.WIS.Epicor.Epicor10SessionModService.EpicorFaultDetail), Action="Ice:Lib:SessionMod/SessionModSvcContract/GetPatchLevelAppEpicorFaultDetailF" +
            "ault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        System.Version GetPatchLevelApp();
        
        [System.ServiceModel.OperationContractAttribute(Action="Ice:Lib:SessionMod/SessionModSvcContract/GetPatchLevelApp", ReplyAction="Ice:Lib:SessionMod/SessionModSvcContract/GetPatchLevelAppResponse")]
        System.Threading.Tasks.Task<System.Version> GetPatchLevelAppAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="Ice:Lib:SessionMod/SessionModSvcContract/GetRequiredDBVersionApp", ReplyAction="Ice:Lib:SessionMod/SessionModSvcContract/GetRequiredDBVersionAppResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Jalnotec.WIS.Epicor.Epicor10SessionModService.EpicorFaultDetail), Action="Ice:Lib:SessionMod/SessionModSvcContract/GetRequiredDBVersionAppEpicorFaultDetailF" +
            "ault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        System.Version GetRequiredDBVersionApp();
        
        [System.ServiceModel.OperationContractAttribute(Action="Ice:Lib:SessionMod/SessionModSvcContract/GetRequiredDBVersionApp", ReplyAction="Ice:Lib:SessionMod/SessionModSvcContract/GetRequiredDBVersionAppResponse")]
        System.Threading.Tasks.Task<System.Version> GetRequiredDBVersionAppAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="Ice:Lib:SessionMod/SessionModSvcContract/GetSystemCodeApp", ReplyAction="Ice:Lib:SessionMod/SessionModSvcContract/GetSystemCodeAppResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Jalnotec.WIS.Epicor.Epicor10SessionModService.EpicorFaultDetail), Action="Ice:Lib:SessionMod/SessionModSvcContract/GetSystemCodeAppEpicorFaultDetailFau" +
            "lt", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        string GetSystemCodeApp();
        
        [System.ServiceModel.OperationContractAttribute(Action="Ice:Lib:SessionMod/SessionModSvcContract/GetSystemCodeApp", ReplyAction="Ice:Lib:SessionMod/SessionModSvcContract/GetSystemCodeAppResponse")]
        System.Threading.Tasks.Task<string> GetSystemCodeAppAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="Ice:Lib:SessionMod/SessionModSvcContract/GetBaseLevel", ReplyAction="Ice:Lib:SessionMod/SessionModSvcContract/GetBaseLevelResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Jalnotec.WIS.Epicor.Epicor10SessionModService.EpicorFaultDetail), Action="Ice:Lib:SessionMod/SessionModSvcContract/GetBaseLevelEpicorFaultDetailFault" +
            "", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        System.Version GetBaseLevel();
        
        [System.ServiceModel.OperationContractAttribute(Action="Ice:Lib:SessionMod/SessionModSvcContract/GetBaseLevel", ReplyAction="Ice:Lib:SessionMod/SessionModSvcContract/GetBaseLevelResponse")]
        System.Threading.Tasks.Task<System.Version> GetBaseLevelAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="Ice:Lib:SessionMod/SessionModSvcContract/GetBaseLevelApp", ReplyAction="Ice:Lib:SessionMod/SessionModSvcContract/GetBaseLevelAppResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Jalnotec.WIS.Epicor.Epicor10SessionModService.EpicorFaultDetail), Action="Ice:Lib:SessionMod/SessionModSvcContract/GetBaseLevelAppEpicorFaultDetailFaul" +
            "t", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        System.Version GetBaseLevelApp();
        
        [System.ServiceModel.OperationContractAttribute(Action="Ice:Lib:SessionMod/SessionModSvcContract/GetBaseLevelApp", ReplyAction="Ice:Lib:SessionMod/SessionModSvcContract/GetBaseLevelAppResponse")]
        System.Threading.Tasks.Task<System.Version> GetBaseLevelAppAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="Ice:Lib:SessionMod/SessionModSvcContract/GetServerInfo", ReplyAction="Ice:Lib:SessionMod/SessionModSvcContract/GetServerInfoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Jalnotec.WIS.Epicor.Epicor10SessionModService.EpicorFaultDetail), Action="Ice:Lib:SessionMod/SessionModSvcContract/GetServerInfoEpicorFaultDetailFault" +
            "", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        Jalnotec.WIS.Epicor.Epicor10SessionModService.SessionModTableset GetServerInfo();
        
        [System.ServiceModel.OperationContractAttribute(Action="Ice:Lib:SessionMod/SessionModSvcContract/GetServerInfo", ReplyAction="Ice:Lib:SessionMod/SessionModSvcContract/GetServerInfoResponse")]
        System.Threading.Tasks.Task<Jalnotec.WIS.Epicor.Epicor10SessionModService.SessionModTableset> GetServerInfoAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="Ice:Lib:SessionMod/SessionModSvcContract/GetCurrentValues", ReplyAction="Ice:Lib:SessionMod/SessionModSvcContract/GetCurrentValuesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Jalnotec.WIS.Epicor.Epicor10SessionModService.EpicorFaultDetail), Action="Ice:Lib:SessionMod/SessionModSvcContract/GetCurrentValuesEpicorFaultD" +
            "etailFault", Name="EpicorFaultDetail", Namespace="http://schemas.datacontract.org/2004/07/Ice.Common")]
        Jalnotec.WIS.Epicor.Epicor10SessionModService.GetCurrentValuesResponse GetCurrentValues(Jalnotec.WIS.Epicor.Epicor10SessionModService.GetCurrentValuesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Ice:Lib:SessionMod/SessionModSvcContract/GetCurrentValues", ReplyAction="Ice:Lib:SessionMod/SessionModSvcContract/GetCurrentValuesResponse")]
        System.Threading.Tasks.Task<Jalnotec.WIS.Epicor.Epicor10SessionModService.GetCurrentValuesResponse> GetCurrentValuesAsync(Jalnotec.WIS.Epicor.Epicor10SessionModService.GetCurrentValuesRequest request);
    }
}
