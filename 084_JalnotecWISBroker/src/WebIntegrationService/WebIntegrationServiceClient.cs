namespace Jalnotec.WIS.Broker.WebIntegrationService {
    using Jalnotec.Integration.Enums;
    using System.Collections.Generic;
    using System.CodeDom.Compiler;
    using System.Data;
    using System.Diagnostics;
    using System.ServiceModel;
    using System.Threading.Tasks;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class WebIntegrationServiceClient : System.ServiceModel.ClientBase<IWebIntegrationService>, IWebIntegrationService {
        
        public WebIntegrationServiceClient() {
        }
        
        public WebIntegrationServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public WebIntegrationServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public WebIntegrationServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public WebIntegrationServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public Plugin[] InitializeWindowsIntegrationService(WindowsIntegrationServiceDto wiServiceDto, string userName, string password) {
            return base.Channel.InitializeWindowsIntegrationService(wiServiceDto, userName, password);
        }
        
        public System.Threading.Tasks.Task<Plugin[]> InitializeWindowsIntegrationServiceAsync(WindowsIntegrationServiceDto wiServiceDto, string userName, string password) {
            return base.Channel.InitializeWindowsIntegrationServiceAsync(wiServiceDto, userName, password);
        }
        
        public IntegrationJob GetIntegrationJob(bool realTime, string computerName, string connectionName, string userName, string password) {
            return base.Channel.GetIntegrationJob(realTime, computerName, connectionName, userName, password);
        }
        
        public System.Threading.Tasks.Task<IntegrationJob> GetIntegrationJobAsync(bool realTime, string computerName, string connectionName, string userName, string password) {
            return base.Channel.GetIntegrationJobAsync(realTime, computerName, connectionName, userName, password);
        }
        
        public string[] GetProcessedDeltaDataSetJobs(string computerName, string connectionName, string userName, string password) {
            return base.Channel.GetProcessedDeltaDataSetJobs(computerName, connectionName, userName, password);
        }
        
        public System.Threading.Tasks.Task<string[]> GetProcessedDeltaDataSetJobsAsync(string computerName, string connectionName, string userName, string password) {
            return base.Channel.GetProcessedDeltaDataSetJobsAsync(computerName, connectionName, userName, password);
        }
        
        public System.Collections.Generic.Dictionary<string, string> GetProcessedFileJobs(string computerName, string connectionName, string userName, string password) {
            return base.Channel.GetProcessedFileJobs(computerName, connectionName, userName, password);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.Dictionary<string, string>> GetProcessedFileJobsAsync(string computerName, string connectionName, string userName, string password) {
            return base.Channel.GetProcessedFileJobsAsync(computerName, connectionName, userName, password);
        }
        
        public void ProcessIntegrationJobResults(string integrationJobId, System.Data.DataSet dataSet, string userName, string password) {
            base.Channel.ProcessIntegrationJobResults(integrationJobId, dataSet, userName, password);
        }
        
        public System.Threading.Tasks.Task ProcessIntegrationJobResultsAsync(string integrationJobId, System.Data.DataSet dataSet, string userName, string password) {
            return base.Channel.ProcessIntegrationJobResultsAsync(integrationJobId, dataSet, userName, password);
        }

        public void ProcessIntegrationJobResultsByChunks(string integrationJobId, byte[] value, ChunkMetadataDto chunkMetadataDto, string userName, string password) {
            base.Channel.ProcessIntegrationJobResultsByChunks(integrationJobId, value, chunkMetadataDto, userName, password);
        }

        public System.Threading.Tasks.Task ProcessIntegrationJobResultsByChunksAsync(string integrationJobId, byte[] value, ChunkMetadataDto chunkMetadataDto, string userName, string password) {
            return base.Channel.ProcessIntegrationJobResultsByChunksAsync(integrationJobId, value, chunkMetadataDto, userName, password);
        }

        public void ProcessIntegrationJobFailure(string integrationJobId, string failureMessage, string userName, string password) {
            base.Channel.ProcessIntegrationJobFailure(integrationJobId, failureMessage, userName, password);
        }
        
        public System.Threading.Tasks.Task ProcessIntegrationJobFailureAsync(string integrationJobId, string failureMessage, string userName, string password) {
            return base.Channel.ProcessIntegrationJobFailureAsync(integrationJobId, failureMessage, userName, password);
        }
        
        public bool AddLogMessage(string integrationJobId, Jalnotec.Integration.Enums.IntegrationJobLogType jobLogType, string message, string userName, string password) {
            return base.Channel.AddLogMessage(integrationJobId, jobLogType, message, userName, password);
        }

        public System.Threading.Tasks.Task<bool> AddLogMessageAsync(string integrationJobId, Jalnotec.Integration.Enums.IntegrationJobLogType jobLogType, string message, string userName, string password) {
            return base.Channel.AddLogMessageAsync(integrationJobId, jobLogType, message, userName, password);
        }
        
        public bool ThresholdReached(string integrationJobId, string userName, string password) {
            return base.Channel.ThresholdReached(integrationJobId, userName, password);
        }
        
        public System.Threading.Tasks.Task<bool> ThresholdReachedAsync(string integrationJobId, string userName, string password) {
            return base.Channel.ThresholdReachedAsync(integrationJobId, userName, password);
        }
    
        public string[] TransformS3Paths(string[] paths, string userName, string password) {
            return base.Channel.TransformS3Paths(paths, userName, password);
        }

        public System.Threading.Tasks.Task<string[]> TransformS3PathsAsync(string[] paths, string userName, string password) {
            return base.Channel.TransformS3PathsAsync(paths, userName, password);
        }
    }
}
