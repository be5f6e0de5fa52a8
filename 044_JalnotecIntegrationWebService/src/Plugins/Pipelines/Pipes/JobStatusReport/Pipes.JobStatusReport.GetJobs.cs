/*
 * Gathers the integration jobs started on or after the result's LookBackDate into result.Jobs,
 * oldest first, leaving out the running job and any job whose definition name is listed in its
 * IgnoreJobs parameter. LookBackDate is read from the incoming result, not set here. Start and
 * outcome are logged.
 */
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Data.Entities;
using Jalnotec.Integration.WebService.Extensions;
using Jalnotec.Integration.WebService.Interfaces;
using Jalnotec.Integration.WebService.Resources;
using Jalnotec.Public.Integration.Plugins.Postprocessor.Pipelines.Parameters;
using Jalnotec.Public.Integration.Plugins.Postprocessor.Pipelines.Results;
using Jalnotec.Core.Plugins.Pipelines;

namespace Jalnotec.Integration.WebService.PlugIns.Pipelines.Pipes.JobStatusReport
{
    public sealed class GetJobs : IPipe<JobStatusReportParameter, JobStatusReportResult>
    {
        public int Order => 300;

        public JobStatusReportResult Execute(IUnitOfWork unitOfWork, JobStatusReportParameter parameter, JobStatusReportResult result)
        {
            parameter.JobLogger.Info(string.Format(LoggingMessages.BeginJobStatusCollection, result.LookBackDate));

            // The comma-separated IgnoreJobs value is trimmed per entry, so "Import, Export"
            // yields "Import" and "Export", matched exactly against JobDefinition.Name.
            var ignoreJobNames = JobPostprocessorExtensions.GetParameter(null, parameter.IntegrationJob, JobParameters.IgnoreJobs).Split(',').Select(i => i.Trim()).ToList();
            // Excluding the current job's Id keeps the report from listing itself.
            result.Jobs = unitOfWork.GetRepository<IntegrationJob>()
                                    .GetTable()
                                    .Where(o => o.StartDateTime >= result.LookBackDate && o.Id != parameter.IntegrationJob.Id && !ignoreJobNames.Contains(o.JobDefinition.Name))
                                    .OrderBy(o => o.StartDateTime)
                                    .ToList();

            // An empty list logs NoJobsFound instead of a zero count.
            parameter.JobLogger.Info(
                result.Jobs.Any()
                    ? string.Format(LoggingMessages.FoundJobs, result.Jobs.Count, result.LookBackDate)
                    : string.Format(LoggingMessages.NoJobsFound, result.LookBackDate));

            return result;
        }
    }
}
