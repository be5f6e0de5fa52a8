/*
 * Declares the contract of the integration web service handler: registering plugins, handing out
 * integration jobs by real-time flag and connection name, receiving their results whole, on a
 * thread or in byte chunks, and recording logs, start, finish and failure of a job.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities;
using Jalnotec.Integration.Enums;
using Jalnotec.Integration.WebService.Dtos;

namespace Jalnotec.Integration.WebService.Interfaces
{
    public interface IWebServiceHandler : IDependency
    {
        /// <summary>
        /// Takes a user name and password alongside the service description, and returns the same
        /// Collection&lt;Plugin&gt; type as RegisterPlugins.
        /// </summary>
        Collection<Plugin> InitializeWindowsIntegrationService(
            WindowsIntegrationServiceDto windowsIntegrationServiceDto,
            string userName,
            string password);

        Collection<Plugin> RegisterPlugins(WindowsIntegrationServiceDto windowsIntegrationServiceDto, bool deleteAllFirst);

        IntegrationJob GetIntegrationJob(bool realTime, string connectionName);

        IntegrationJob PreprocessIntegrationJob(IntegrationJob integrationJob);

        List<string> GetProcessedDeltaDataSetJobs(string connectionName);

        Dictionary<string, string> GetProcessedFileJobs(string connectionName);

        void ProcessIntegrationJobResults(string integrationJobId, DataSet dataSet, string integrationUserName = "");

        void ProcessIntegrationJobResultsThread(string integrationJobId, DataSet dataSet, string integrationUserName = "");

        /// <summary>
        /// Results arrive here as a byte array with a ChunkMetadataDto rather than as a DataSet.
        /// </summary>
        void ProcessIntegrationJobResultsByChunks(
            string integrationJobId,
            byte[] value,
            ChunkMetadataDto chunkMetadataDto,
            string integrationUserName = "");

        void ProcessIntegrationJobFailure(string integrationJobId, string failureMessage);

        bool AddLogMessage(string integrationJobId, IntegrationJobLogType jobLogType, string message);

        bool ShouldFailJob(string integrationJobId);

        /// <summary>
        /// These three take the job id as a Guid, while the methods above take it as a string.
        /// </summary>
        void StartIntegrationJob(Guid integrationJobId);

        void FinishIntegrationJob(Guid integrationJobId);

        void FailIntegrationJob(Guid integrationJobId, string failureMessage, Exception exception = null);
    }
}
