namespace Jalnotec.Admin.Integration
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Whether this web server takes new integration jobs, and the cancelling of its running jobs at
    /// shutdown (044's IntegrationRunnerStatus).
    /// </summary>
    public interface IIntegrationRunnerStatus
    {
        bool IsHostActive { get; }

        bool IsCancellingJobsOnHost { get; }

        IEnumerable<Guid> GetInProcessJobs();

        void SetHostAsActive();

        void CancelRunningJobsOnHost();
    }
}
