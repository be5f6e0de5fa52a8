/*
 * At startup, and only on a machine allowed to run integration, this fails integration jobs left
 * in InProgress or CancelRequested status and then schedules every job definition marked as
 * recurring. Both steps use one unit of work, obtained once in the constructor. Stale jobs are
 * failed before any recurring job is scheduled.
 */
using System.Linq;
using System.Net;
using System.Web.Http;

using Jalnotec.Common.Providers;
using Jalnotec.Core.BootStrapper;
using Jalnotec.Core.Interfaces.BootStrapper;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Data.Entities;
using Jalnotec.Integration.Enums;
using Jalnotec.Integration.WebService.Helpers;
using Jalnotec.Integration.WebService.Interfaces;
using Jalnotec.Core.Plugins.Integration;
using Owin;

namespace Jalnotec.Integration.WebService.StartupTasks
{
    [BootStrapperOrder(99)]
    public class IntegrationMaintenanceStartupTask : IStartupTask
    {
        private readonly IUnitOfWork unitOfWork;
        private const string FailInProgressIntegrationJobMessage = "Job found with InProgress status during Integration Web Server startup. Failing Job.";
        private readonly IWebServiceHandler webServiceHandler;
        private readonly IIntegrationJobSchedulingService integrationJobSchedulingService;

        public IntegrationMaintenanceStartupTask(IUnitOfWorkFactory unitOfWorkFactory, IWebServiceHandler webServiceHandler, IIntegrationJobSchedulingService integrationJobSchedulingService)
        {
            this.webServiceHandler = webServiceHandler;
            this.integrationJobSchedulingService = integrationJobSchedulingService;
            // The unit of work is created once here and reused by both startup steps, so the Save
            // at the end of scheduling runs on this same instance.
            this.unitOfWork = unitOfWorkFactory.GetUnitOfWork();
        }

        public void Run(IAppBuilder app, HttpConfiguration config)
        {
            // A machine that is not allowed does nothing: no job is failed and none is scheduled.
            if (!IntegrationStartupSettingsProvider.CurrentMachineAllowedForIntegration())
            {
                return;
            }

            FailInProgressJobs();
            ScheduleRecurringJobs();
        }

        private void FailInProgressJobs()
        {
            var eightHoursAgo = DateTimeProvider.Current.Now.AddHours(-8);
            var host = Dns.GetHostName();

            // A job running on this host is picked whatever its age. A job on another host is
            // picked only if it started more than eight hours ago and has no log entry in the last
            // eight hours. For example, a job on another host started 10 hours ago whose newest
            // log is 9 hours old is failed, but one that logged 2 hours ago is kept. Only the ids
            // are read, without tracking.
            var inProgressIds = unitOfWork.GetRepository<IntegrationJob>().GetTableAsNoTracking()
                .Where(o => (o.Status == "InProgress" || o.Status == "CancelRequested")
                            && (o.Host == host || (o.StartDateTime < eightHoursAgo && !o.IntegrationJobLogs.Any(p => p.LogDateTime >= eightHoursAgo))))
                .Select(o => o.Id)
                .ToList();

            foreach (var id in inProgressIds)
            {
                webServiceHandler.FailIntegrationJob(id, FailInProgressIntegrationJobMessage);
            }
        }

        private void ScheduleRecurringJobs()
        {
            var now = DateTimeProvider.Current.Now;

            // GetTable is used here rather than the no-tracking query, so the defaulted
            // RecurringType values below can be saved.
            var recurringJobDefinitions = unitOfWork.GetRepository<JobDefinition>().GetTable()
                .Where(o => o.RecurringJob);

            foreach (var jobDefinition in recurringJobDefinitions)
            {
                // A definition with a blank recurring type is given Days before it is passed to
                // the scheduler.
                if (jobDefinition.RecurringType.IsBlank())
                {
                    jobDefinition.RecurringType = IntegrationRecurringType.Days.ToString();
                }

                integrationJobSchedulingService.ScheduleRecurringJob(jobDefinition, now);
            }

            // Save persists the RecurringType defaults written in the loop.
            unitOfWork.Save();
        }
    }
}
