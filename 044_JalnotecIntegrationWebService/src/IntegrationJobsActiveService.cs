/*
 * Finds integration jobs that the database still shows as running on this machine, and closes them
 * out at shutdown. GetInProcessJobs and LogCaughtInPreStopCheck share one query that filters jobs
 * by this host's DNS name and a live status. The shutdown check logs a fatal entry for each
 * matching job, marks it Canceled, then saves once. ExecutionState is a settable flag that starts
 * as Active.
 */
namespace Jalnotec.Integration.WebService
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Data.Entities;
    using Jalnotec.Integration.WebService.Interfaces;
    using Jalnotec.Integration.WebService.SystemSettings;

    public class IntegrationJobsActiveService :
        Interfaces.IIntegrationJobsActiveService
    {
        protected readonly IUnitOfWorkFactory UnitOfWorkFactory ;
        protected readonly IJobLoggerFactory JobLoggerFactory;
        protected readonly IntegrationGeneralSettings IntegrationGeneralSettings;

        public IntegrationJobsActiveService(IUnitOfWorkFactory unitOfWorkFactory, IJobLoggerFactory jobLoggerFactory, IntegrationGeneralSettings integrationGeneralSettings)
        {
            this.UnitOfWorkFactory = unitOfWorkFactory;
            this.JobLoggerFactory = jobLoggerFactory;
            this.IntegrationGeneralSettings = integrationGeneralSettings;
        }

        /// <summary>
        /// True only while ExecutionState is Active; any of the other three states, including the
        /// pre-stop ones, makes it false.
        /// </summary>
        public bool IsActive => ExecutionState == IIntegrationJobsActiveService.JobExecutionState.Active;

        /// <summary>
        /// Flag indicating the state of the job executing in the Windows Service
        /// </summary>
        public Interfaces.IIntegrationJobsActiveService.JobExecutionState ExecutionState { get; set; } = IIntegrationJobsActiveService.JobExecutionState.Active;

        [Obsolete("This is redundant with database tracking.")]
        public void TrackIntegrationJob(Guid id)
        {
            //Do Nothing
        }

        [Obsolete("This is redundant with database tracking.")]
        public void UnTrackIntegrationJob(Guid guid)
        {
            //Do Nothing
        }

        public IEnumerable<Guid> GetInProcessJobs()
        {
            IQueryable<IntegrationJob> inProgressJob = QueryInProgressJobs(UnitOfWorkFactory.GetUnitOfWork());

            // ToArray runs the query here and returns a fixed array of ids instead of a deferred
            // query.
            return inProgressJob.Select(o => o.Id).ToArray();
        }

        private IQueryable<IntegrationJob> QueryInProgressJobs(IUnitOfWork unitOfWork)
        {
            // Matching on the local host name limits the results to jobs recorded for this
            // machine, so jobs on other hosts are left alone.
            string host = Dns.GetHostName();
            // A job whose cancel was requested but has not finished still counts as live, so it is
            // reported and closed too.
            string[] liveStatus =
            {
                "InProgress", 
                "CancelRequested"
            };

            return
                unitOfWork.GetRepository<IntegrationJob>().GetTable().Where(
                    o => o.Host == host && liveStatus.Contains(o.Status));
        }

        public void LogCaughtInPreStopCheck()
        {
            IUnitOfWork unitOfWork = UnitOfWorkFactory.GetUnitOfWork();

            // ToArray loads the jobs before the loop changes Status, which the query filters on.
            foreach (IntegrationJob integrationJob in QueryInProgressJobs(unitOfWork).ToArray())
            {
                IJobLogger jobLogger = JobLoggerFactory.GetJobLogger(integrationJob.Id, UnitOfWorkFactory, IntegrationGeneralSettings);

                jobLogger.Fatal("Running Job Caught in Application Shutdown.");
                integrationJob.Status = "Canceled";
            }
            
            unitOfWork.Save();
        }
    }
}
