namespace Jalnotec.WIS.Broker.WebIntegrationService
{
  [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
  [System.ServiceModel.ServiceContractAttribute(ConfigurationName="WebIntegrationService.IWebIntegrationService", SessionMode=System.ServiceModel.SessionMode.NotAllowed)]
  public interface IWebIntegrationService
  {
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWebIntegrationService/InitializeWindowsIntegrationService", ReplyAction="http://tempuri.org/IWebIntegrationService/InitializeWindowsIntegrationServiceResponse")]
    Plugin[] InitializeWindowsIntegrationService(Jalnotec.WIS.Broker.WebIntegrationService.WindowsIntegrationServiceDto wiServiceDto, string userName, string password);

    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWebIntegrationService/InitializeWindowsIntegrationService", ReplyAction="http://tempuri.org/IWebIntegrationService/InitializeWindowsIntegrationServiceResponse")]
    System.Threading.Tasks.Task<Jalnotec.WIS.Broker.WebIntegrationService.Plugin[]> InitializeWindowsIntegrationServiceAsync(Jalnotec.WIS.Broker.WebIntegrationService.WindowsIntegrationServiceDto wiServiceDto, string userName, string password);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWebIntegrationService/GetIntegrationJob", ReplyAction="http://tempuri.org/IWebIntegrationService/GetIntegrationJobResponse")]
    Jalnotec.WIS.Broker.WebIntegrationService.IntegrationJob GetIntegrationJob(bool realTime, string computerName, string connectionName, string userName, string password);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWebIntegrationService/GetIntegrationJob", ReplyAction="http://tempuri.org/IWebIntegrationService/GetIntegrationJobResponse")]
    System.Threading.Tasks.Task<Jalnotec.WIS.Broker.WebIntegrationService.IntegrationJob> GetIntegrationJobAsync(bool realTime, string computerName, string connectionName, string userName, string password);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWebIntegrationService/GetProcessedDeltaDataSetJobs", ReplyAction="http://tempuri.org/IWebIntegrationService/GetProcessedDeltaDataSetJobsResponse")]
    string[] GetProcessedDeltaDataSetJobs(string computerName, string connectionName, string userName, string password);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWebIntegrationService/GetProcessedDeltaDataSetJobs", ReplyAction="http://tempuri.org/IWebIntegrationService/GetProcessedDeltaDataSetJobsResponse")]
    System.Threading.Tasks.Task<string[]> GetProcessedDeltaDataSetJobsAsync(string computerName, string connectionName, string userName, string password);

    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWebIntegrationService/GetProcessedFileJobs", ReplyAction="http://tempuri.org/IWebIntegrationService/GetProcessedFileJobsResponse")]
    System.Collections.Generic.Dictionary<string, string> GetProcessedFileJobs(string computerName, string connectionName, string userName, string password);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWebIntegrationService/GetProcessedFileJobs", ReplyAction="http://tempuri.org/IWebIntegrationService/GetProcessedFileJobsResponse")]
    System.Threading.Tasks.Task<System.Collections.Generic.Dictionary<string, string>> GetProcessedFileJobsAsync(string computerName, string connectionName, string userName, string password);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWebIntegrationService/ProcessIntegrationJobResults", ReplyAction="http://tempuri.org/IWebIntegrationService/ProcessIntegrationJobResultsResponse")]
    void ProcessIntegrationJobResults(string integrationJobId, System.Data.DataSet dataSet, string userName, string password);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWebIntegrationService/ProcessIntegrationJobResults", ReplyAction="http://tempuri.org/IWebIntegrationService/ProcessIntegrationJobResultsResponse")]
    System.Threading.Tasks.Task ProcessIntegrationJobResultsAsync(string integrationJobId, System.Data.DataSet dataSet, string userName, string password);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWebIntegrationService/ProcessIntegrationJobResultsByChunks", ReplyAction="http://tempuri.org/IWebIntegrationService/ProcessIntegrationJobResultsByChunksResponse")]
    void ProcessIntegrationJobResultsByChunks(string integrationJobId, byte[] value, Jalnotec.WIS.Broker.WebIntegrationService.ChunkMetadataDto chunkMetadataDto, string userName, string password);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWebIntegrationService/ProcessIntegrationJobResultsByChunks", ReplyAction="http://tempuri.org/IWebIntegrationService/ProcessIntegrationJobResultsByChunksResponse")]
    System.Threading.Tasks.Task ProcessIntegrationJobResultsByChunksAsync(string integrationJobId, byte[] value, Jalnotec.WIS.Broker.WebIntegrationService.ChunkMetadataDto chunkMetadataDto, string userName, string password);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWebIntegrationService/ProcessIntegrationJobFailure", ReplyAction="http://tempuri.org/IWebIntegrationService/ProcessIntegrationJobFailureResponse")]
    void ProcessIntegrationJobFailure(string integrationJobId, string failureMessage, string userName, string password);

    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWebIntegrationService/ProcessIntegrationJobFailure", ReplyAction="http://tempuri.org/IWebIntegrationService/ProcessIntegrationJobFailureResponse")]
    System.Threading.Tasks.Task ProcessIntegrationJobFailureAsync(string integrationJobId, string failureMessage, string userName, string password);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWebIntegrationService/AddLogMessage", ReplyAction="http://tempuri.org/IWebIntegrationService/AddLogMessageResponse")]
    bool AddLogMessage(string integrationJobId, Jalnotec.Integration.Enums.IntegrationJobLogType jobLogType, string message, string userName, string password);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWebIntegrationService/AddLogMessage", ReplyAction="http://tempuri.org/IWebIntegrationService/AddLogMessageResponse")]
    System.Threading.Tasks.Task<bool> AddLogMessageAsync(string integrationJobId, Jalnotec.Integration.Enums.IntegrationJobLogType jobLogType, string message, string userName, string password);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWebIntegrationService/ThresholdReached", ReplyAction="http://tempuri.org/IWebIntegrationService/ThresholdReachedResponse")]
    bool ThresholdReached(string integrationJobId, string userName, string password);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWebIntegrationService/ThresholdReached", ReplyAction="http://tempuri.org/IWebIntegrationService/ThresholdReachedResponse")]
    System.Threading.Tasks.Task<bool> ThresholdReachedAsync(string integrationJobId, string userName, string password);

    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWebIntegrationService/TransformS3Paths", ReplyAction="http://tempuri.org/IWebIntegrationService/TransformS3PathsResponse")]
    string[] TransformS3Paths(string[] paths, string userName, string password);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWebIntegrationService/TransformS3Paths", ReplyAction="http://tempuri.org/IWebIntegrationService/TransformS3PathsResponse")]
    System.Threading.Tasks.Task<string[]> TransformS3PathsAsync(string[] paths, string userName, string password);
  }
}
