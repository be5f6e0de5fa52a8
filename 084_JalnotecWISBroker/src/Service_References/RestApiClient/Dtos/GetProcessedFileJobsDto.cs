/*
 * Holds one processed-file job record parsed from GetProcessedFileJobDtos; string members start
 * empty, so a member missing from the JSON stays empty rather than null.
 */
using System;

namespace Jalnotec.WIS.Broker.Service_References.RestApiClient.Dtos {
	public class GetProcessedFileJobsDto
	{
		public Guid? IntegrationJobId { get; set; }
		public string ProcessedFileName { get; set; } = string.Empty;
		public string ArchiveFolder { get; set; } = string.Empty;
		public int ArchiveRetentionDays { get; set; }
		public string Status { get; set; } = string.Empty;
		public string Url { get; set; } = string.Empty;
	}
}
