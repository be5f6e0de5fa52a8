/*
 * Holds a job id and name parsed from GetProcessedDeltaDataSetJobNames responses.
 */
using System;

namespace Jalnotec.WIS.Broker.Service_References.RestApiClient.Dtos {
	public class ProcessedDeltaDataSetJobsDto
	{
		public Guid? IntegrationJobId { get; set; }
		public string JobName { get; set; }
	}
}
