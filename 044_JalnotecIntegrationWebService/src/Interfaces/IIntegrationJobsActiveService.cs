namespace Jalnotec.Integration.WebService.Interfaces
{
    using System;
    using System.Collections.Generic;
    using Jalnotec.Core.Interfaces.Dependency;

    /// <summary>
    /// Registered as a singleton, so every caller shares one ExecutionState.
    /// </summary>
    public interface IIntegrationJobsActiveService : ISingletonLifetime
    {
        bool IsActive { get; }

        /// <summary>
        /// Flag indicating the state of the job executing in the Windows Service
        /// </summary>
		JobExecutionState ExecutionState { get; set; }

        void TrackIntegrationJob(Guid id);

        void UnTrackIntegrationJob(Guid guid);

        IEnumerable<Guid> GetInProcessJobs();

        /// <summary>
        /// Marks every live job on this host as cancelled and logs it as fatal.
        /// </summary>
        void LogCaughtInPreStopCheck();

		/// <summary>
		/// Active is the default, and only Active makes IsActive true.
		/// </summary>
		public enum JobExecutionState
		{
			Active,
			Inactive,
			PreStopExecuting,
			PreStopExecuted
		}
    }
}
