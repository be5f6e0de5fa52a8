/*
 * Internal contract for the broker's REST API calls: initializing the service to get plugins,
 * fetching job ids and pre-processed jobs, reporting results, failures and log messages, marking
 * delta-dataset and file jobs processed, and transforming S3 paths.
 */
namespace Jalnotec.WIS.Broker.Service_References.RestApiClient
{
  using System;
  using System.Collections.Generic;
  using System.Data;

  using Jalnotec.Common.Providers;
  using Jalnotec.Integration.Enums;
  using Jalnotec.WIS.Broker.Service_References.RestApiClient.Dtos;
  using Jalnotec.WIS.Broker.WebIntegrationService;

  internal interface IRestApiClient
  {
    Plugin[] InitializeWindowsIntegrationService(WindowsIntegrationServiceDto wiServiceDto, string userName, string password, string hostName);
    /// <summary>
    /// The return type is nullable, so callers must check for null before using the result as a job
    /// id.
    /// </summary>
    Guid? GetIntegrationJobId(bool realTime, string connectionName);
    IntegrationJob GetPreProcessedIntegrationJob(Guid integrationJobId);
    IList<ProcessedDeltaDataSetJobsDto> GetProcessedDeltaDataSetJobNames(string connectionName);
    void SetDeltaDataSetProcessedForIntegrationJobs(IList<Guid> integrationJobIds);
    IList<GetProcessedFileJobsDto> GetProcessedFileJobDtos(string connectionName);
    void SetFileProcessedForIntegrationJobs(IList<Guid> integrationJobIds);
    void ProcessIntegrationJobResults(string integrationJobId, DataSet dataSet);
    /// <summary>
    /// Sends results as byte arrays rather than a whole DataSet, one chunk per call, each chunk
    /// paired with its ChunkMetadataDto.
    /// </summary>
    void ProcessIntegrationJobResultsByChunks(
      string integrationJobId,
      byte[] value,
      ChunkMetadataDto chunkMetadataDto);
    void ProcessIntegrationJobFailure(string integrationJobId, string failureMessage);
    bool AddLogMessage(string integrationJobId, IntegrationJobLogType jobLogType, string message);
    bool ThresholdReached(string integrationJobId);
    IList<string> TransformS3Paths(IList<string> paths);
  }
}
