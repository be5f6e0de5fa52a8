/*
 * WCF service contract through which a remote Windows integration service registers itself, pulls
 * integration jobs, and reports results, failures, log messages and threshold checks. Every
 * operation carries a user name and password, and sessions are not allowed, so each call stands on
 * its own. Results arrive either as one whole DataSet or as byte pieces placed by a
 * ChunkMetadataDto.
 */
using System.Collections.Generic;
using System.Data;
using System.ServiceModel;
using Jalnotec.Data.Entities;
using Jalnotec.Integration.Enums;
using Jalnotec.Integration.WebService.Dtos;

namespace Jalnotec.Integration.WebService.Interfaces
{
    [ServiceContract(SessionMode = SessionMode.NotAllowed)]
    public interface IWebIntegrationService
    {
        /// <summary>
        /// The client describes itself and its processors and receives a list of plugins in return.
        /// </summary>
        [OperationContract]
        IList<Plugin> InitializeWindowsIntegrationService(
            WindowsIntegrationServiceDto wiServiceDto,
            string userName,
            string password);

        [OperationContract]
        [PreserveReferences]
        IntegrationJob GetIntegrationJob(
            bool realTime,
            string computerName,
            string connectionName,
            string userName,
            string password);

        [OperationContract]
        List<string> GetProcessedDeltaDataSetJobs(string computerName, string connectionName, string userName, string password);

        [OperationContract]
        Dictionary<string, string> GetProcessedFileJobs(string computerName, string connectionName, string userName, string password);

        [OperationContract]
        void ProcessIntegrationJobResults(
            string integrationJobId,
            DataSet dataSet,
            string userName,
            string password);

        /// <summary>
        /// Sends one piece of a result at a time; the ChunkMetadataDto gives the piece's id, its
        /// index and the total number of pieces.
        /// </summary>
        [OperationContract]
        void ProcessIntegrationJobResultsByChunks(
            string integrationJobId,
            byte[] value,
            ChunkMetadataDto chunkMetadataDto,
            string userName,
            string password);

        [OperationContract]
        void ProcessIntegrationJobFailure(string integrationJobId, string failureMessage, string userName, string password);

        [OperationContract]
        bool AddLogMessage(
            string integrationJobId,
            IntegrationJobLogType jobLogType,
            string message,
            string userName,
            string password);

        [OperationContract]
        bool ThresholdReached(string integrationJobId, string userName, string password);

        [OperationContract]
        IEnumerable<string> TransformS3Paths(IEnumerable<string> paths, string userName, string password);
    }
}
