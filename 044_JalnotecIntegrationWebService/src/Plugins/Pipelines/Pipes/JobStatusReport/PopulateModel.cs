/*
 * Builds the dynamic model for a job status report from the jobs already gathered in the result
 * and from customer order counts. It splits jobs into real-time and batch sets, groups each set by
 * job definition name and by non-success status, and adds summary figures. GetJobsForEmail turns
 * each group into a per-group model. The status name list built in Execute is passed to every
 * grouping call, so each group's per-status counts line up with the model's Statuses list by
 * index.
 */
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;
using Jalnotec.Integration.Enums;
using Jalnotec.Integration.WebService.Extensions;
using Jalnotec.Integration.WebService.Resources;
using Jalnotec.Public.Integration.Plugins.Postprocessor.Pipelines.Parameters;
using Jalnotec.Public.Integration.Plugins.Postprocessor.Pipelines.Results;

namespace Jalnotec.Integration.WebService.PlugIns.Pipelines.Pipes.JobStatusReport
{
    public sealed class PopulateModel : IPipe<JobStatusReportParameter, JobStatusReportResult>
    {
        public int Order => 400;

        /// <summary>
        /// Reads two job parameters with fallbacks, fills a new ExpandoObject, stores it in
        /// result.Model and returns the same result object.
        /// </summary>
        public JobStatusReportResult Execute(IUnitOfWork unitOfWork, JobStatusReportParameter parameter, JobStatusReportResult result)
        {
            // The extension method is called in static form with null as its first argument. A
            // blank client name falls back to "Jalnotec Commerce".
            string clientName = JobPostprocessorExtensions.GetParameter(null, parameter.IntegrationJob, JobParameters.ClientName);
            clientName = clientName.IsBlank() ? "Jalnotec Commerce" : clientName;

            string environment = JobPostprocessorExtensions.GetParameter(null, parameter.IntegrationJob, JobParameters.Environment);
            environment = environment.IsBlank() ? string.Empty : environment;

            dynamic model = new ExpandoObject();

            List<IntegrationJob> realTimeJobsAll = result.Jobs.Where(o => o.IsRealTime).ToList();
            List<IntegrationJob> batchJobsAll = result.Jobs.Where(o => !o.IsRealTime).ToList();
            // Takes every status except the one whose underlying value is 0, as names in the order
            // Enum.GetValues gives. This list fixes the column order of every StatusesCounts list.
            List<string> statuses = ((IntegrationJobStatus[])Enum.GetValues(typeof(IntegrationJobStatus)))
                .Where(o => (int)o != 0)
                .Select(o => o.ToString())
                .ToList();

            model.BatchJobsAny = batchJobsAll.Any();
            model.RealTimeJobsAny = realTimeJobsAll.Any();
            // Name groups are sorted by name. The status groups below keep the order in which each
            // status first appears in the jobs.
            model.RealTimeJobsGroupByName = GetJobsForEmail(realTimeJobsAll
                .GroupBy(o => o.JobDefinition.Name)
                .OrderBy(o => o.Key), statuses);
            model.BatchJobsGroupByName = GetJobsForEmail(batchJobsAll
                .GroupBy(o => o.JobDefinition.Name)
                .OrderBy(o => o.Key), statuses);
            model.RealTimeJobsGroupByStatus = GetJobsForEmail(realTimeJobsAll
                .Where(o => o.Status != IntegrationJobStatus.Success.ToString())
                .GroupBy(o => o.Status), statuses);
            model.BatchJobsGroupByStatus = GetJobsForEmail(batchJobsAll
                .Where(o => o.Status != IntegrationJobStatus.Success.ToString())
                .GroupBy(o => o.Status), statuses);
            model.ClientName = clientName;
            model.Environment = environment;
            model.LookBackDate = result.LookBackDate;
            // Integer count over the job total as a double, times 100, rounded by Convert.ToInt32
            // (banker's rounding): 7 of 9 successful gives 77.78, so 78. With no jobs it is 0.
            model.PercentSuccess = result.Jobs.Count == 0 ? 0 : Convert.ToInt32(result.Jobs.Count(o => o.Status == IntegrationJobStatus.Success.ToString()) / (double)result.Jobs.Count * 100);
            model.Statuses = statuses;
            // Counts orders modified on or after the look-back date. It and the next line each run
            // their own count against the order table.
            model.AbandonedCarts = unitOfWork.GetRepository<CustomerOrder>().GetTable().Count(o => o.ModifiedOn >= result.LookBackDate && o.Status == "AbandonedCart");
            model.OrdersProcessed = unitOfWork.GetRepository<CustomerOrder>().GetTable().Count(o => o.ModifiedOn >= result.LookBackDate && (o.Status == "Processing" || o.Status == "Submitted"));
            result.Model = model;
            return result;
        }

        /// <summary>
        /// Builds one model per group with Key, Count, StatusesCounts and Jobs.
        /// </summary>
        private List<ExpandoObject> GetJobsForEmail(
            IEnumerable<IGrouping<string, IntegrationJob>> groupedJobs,
            IList<string> statuses)
        {
            List<ExpandoObject> jobsGroupModels = new List<ExpandoObject>();
            foreach (IGrouping<string, IntegrationJob> jobsGroup in groupedJobs)
            {
                dynamic jobsGroupModel = new ExpandoObject();
                jobsGroupModel.Key = jobsGroup.Key;
                jobsGroupModel.Count = jobsGroup.Count();
                // Gives one count per entry in statuses, in the same order. A job whose status
                // matches no entry still counts in Count but in no entry. For example, with
                // statuses [Success, X], a group holding two Success jobs and one Y job gives [2,
                // 0] and Count 3.
                jobsGroupModel.StatusesCounts = statuses
                    .Select(
                        (string status) =>
                            jobsGroup.Count((IntegrationJob o) => o.Status == status))
                    .ToList();
                // Each job becomes a dictionary. Start and end times are converted to local time,
                // and a missing time stays null.
                jobsGroupModel.Jobs = jobsGroup
                    .Select(
                        (IntegrationJob job) =>
                            new Dictionary<string, object>
                            {
                                {
                                    "JobDefinitionName",
                                    job.JobDefinition.Name
                                },
                                {
                                    "JobNumber",
                                    job.JobNumber
                                },
                                {
                                    "StartDateTime",
                                    job.StartDateTime?.LocalDateTime
                                },
                                {
                                    "EndDateTime",
                                    job.EndDateTime?.LocalDateTime
                                },
                                {
                                    "Status",
                                    job.Status
                                }
                            })
                    .ToList();
                jobsGroupModels.Add(jobsGroupModel);
            }

            return jobsGroupModels;
        }
    }
}
