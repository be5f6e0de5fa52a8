/*
 * Tracks whether this host is accepting integration jobs and, at shutdown, cancels the jobs it
 * still runs. A private state starts at Active and moves to CancellingJobs, then
 * DoneCancellingJobs, when CancelRunningJobsOnHost runs. Cancelling queries jobs whose Host is
 * this machine's DNS name and whose status is live. It logs a fatal entry for each job, marks it
 * Canceled and saves them all in one unit of work.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using Jalnotec.Admin.Integration;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities;
using Jalnotec.Integration.WebService.Interfaces;
using Jalnotec.Integration.WebService.SystemSettings;

namespace Jalnotec.Integration.WebService {
    public class IntegrationRunnerStatus : IIntegrationRunnerStatus, ISingletonLifetime {
        private readonly IUnitOfWorkFactory _unitOfWorkFactory;
        private readonly IJobLoggerFactory _jobLoggerFactory;
        private readonly IntegrationGeneralSettings _integrationGeneralSettings;

        public IntegrationRunnerStatus(
            IUnitOfWorkFactory unitOfWorkFactory,
            IJobLoggerFactory jobLoggerFactory,
            IntegrationGeneralSettings integrationGeneralSettings)
        {
            _unitOfWorkFactory = unitOfWorkFactory;
            _jobLoggerFactory = jobLoggerFactory;
            _integrationGeneralSettings = integrationGeneralSettings;
        }

        /// <summary>
        /// ExecutionState starts at the enum's default value, Active, so this is true even before
        /// SetHostAsActive is called.
        /// </summary>
        public bool IsHostActive => ExecutionState == State.Active;

        public bool IsCancellingJobsOnHost => ExecutionState == State.CancellingJobs;

        private State ExecutionState { get; set; }

        public IEnumerable<Guid> GetInProcessJobs()
        {
            return QueryInProgressJobs(_unitOfWorkFactory.GetUnitOfWork()).Select(o => o.Id).ToArray();
        }

        /// <summary>
        /// Returns an unexecuted query, so callers decide when it runs and which unit of work
        /// tracks the results.
        /// </summary>
        private IQueryable<IntegrationJob> QueryInProgressJobs(IUnitOfWork unitOfWork)
        {
            var host = Dns.GetHostName();
            // Only these two statuses count as still running; a job with any other status on this
            // host is ignored.
            var liveStatus = new[] {"InProgress", "CancelRequested"};
            return
                unitOfWork.GetRepository<IntegrationJob>()
                    .GetTable()
                    .Where(o => o.Host == host && liveStatus.Contains(o.Status));
        }

        public void SetHostAsActive()
        {
            ExecutionState = State.Active;
        }

        public void CancelRunningJobsOnHost()
        {
            ExecutionState = State.CancellingJobs;
            try
            {
                CancelJobs();
            }
            finally
            {
                // Runs even if CancelJobs throws, so the host never stays in CancellingJobs and
                // IsHostActive stays false afterwards.
                ExecutionState = State.DoneCancellingJobs;
            }
        }

        private void CancelJobs()
        {
            var unitOfWork = _unitOfWorkFactory.GetUnitOfWork();
            // The jobs are loaded before their statuses change, and the single Save on the same
            // unit of work writes every change at once.
            foreach (var integrationJob in QueryInProgressJobs(unitOfWork).ToArray())
            {
                _jobLoggerFactory.GetJobLogger(integrationJob.Id, _unitOfWorkFactory, _integrationGeneralSettings).Fatal(
                    "Running Job Caught in Application Shutdown.");
                integrationJob.Status = "Canceled";
            }

            unitOfWork.Save();
        }

        /// <summary>
        /// Only one transition is shown: Active to CancellingJobs to DoneCancellingJobs.
        /// </summary>
        private enum State
        {
            Active,
            CancellingJobs,
            DoneCancellingJobs
        }
    }
}
