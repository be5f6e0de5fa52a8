/*
 * Defines the JSON bodies that RestApiClient posts, one class per endpoint. Each extends
 * BaseRestParams, so every request can carry the caller's credentials and computer name.
 * Properties serialize under their own names, and null ones are dropped by the client's
 * serializer, so unset values never appear in a body.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Jalnotec.Data.Entities;
using Jalnotec.Integration.Enums;
using Jalnotec.WIS.Broker.WebIntegrationService;

namespace Jalnotec.WIS.Broker.Service_References.RestApiClient
{
	/// <summary>
	/// GetBaseParams fills these from the client's saved state, and the JSON name "Password" is
	/// what the client's log masking matches.
	/// </summary>
	public class BaseRestParams
	{
		public string UserName { get; set; }

		public string Password { get; set; }

		public string ComputerName { get; set; }
	}

	public class InitializeWindowsIntegrationServiceParams : BaseRestParams
	{
		public WindowsIntegrationServiceDto WiServiceDto { get; set; }
	}

	public class GetIntegrationJobIdParams : BaseRestParams
	{
		public bool RealTime { get; set; }
		public string ConnectionName { get; set; }
	}

	public class GetPreProcessedIntegrationJobParams : BaseRestParams
	{
		/// <summary>
		/// This is typed as Guid while the other job id fields are strings, so Json.NET writes it
		/// as a hyphenated Guid string.
		/// </summary>
		public Guid IntegrationJobId { get; set; }
	}
	public class GetProcessedDeltaDataSetJobsParams : BaseRestParams
	{
		public string ConnectionName { get; set; }
	}

	public class GetProcessedFileJobsParams : BaseRestParams
	{
		public string ConnectionName { get; set; }
	}

	public class ProcessIntegrationJobResultsParams : BaseRestParams
	{
		public string IntegrationJobId { get; set; }
		/// <summary>
		/// Json.NET writes a DataSet as an object keyed by table name, with each table written as
		/// an array of row objects.
		/// </summary>
		public DataSet DataSet { get; set; }
	}
	public class ProcessIntegrationJobResultsByChunksParams : BaseRestParams
	{
		public string IntegrationJobId { get; set; }
		/// <summary>
		/// Json.NET serializes a byte[] as a base64 string.
		/// </summary>
		public byte[] Value { get; set; }
		public ChunkMetadataDto ChunkMetadataDto { get; set; }
	}

	public class ProcessIntegrationJobFailureParams : BaseRestParams
	{
		public string IntegrationJobId { get; set; }
		public string FailureMessage { get; set; }
	}

	public class AddLogMessageParams : BaseRestParams
	{
		public string IntegrationJobId { get; set; }
		/// <summary>
		/// Json.NET writes enums as their numeric value unless the enum type carries a converter.
		/// </summary>
		public IntegrationJobLogType JobLogType { get; set; }
		public string Message { get; set; }
	}

	public class ThresholdReachedParams : BaseRestParams
	{
		public string IntegrationJobId { get; set; }
	}

	public class TransformS3PathsParams : BaseRestParams
	{
		public IList<string> Paths { get; set; }
	}

	public class SetFileProcessedForIntegrationJobsParams : BaseRestParams
	{
		public IList<Guid> IntegrationJobIds { get; set; }
	}
	public class SetDeltaDataSetProcessedForIntegrationJobsParams : BaseRestParams
	{
		public IList<Guid> IntegrationJobIds { get; set; }
	}

	public class GetProcessedDeltaDataSetJobNamesParams : BaseRestParams
	{
		public string ConnectionName { get; set; }
	}

	public class GetProcessedFileJobDtosParams : BaseRestParams
	{
		public string ConnectionName { get; set; }
	}
}
