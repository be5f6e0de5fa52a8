/*
 * An immutable record of one health check's status, description, duration and any exception.
 */
namespace Jalnotec.Core.HealthCheck
{
    using System;

    public class HealthReportEntry
    {
        public HealthReportEntry(
            HealthCheckStatus status,
            string description,
            TimeSpan duration,
            Exception exception)
        {
            this.Description = description;
            this.Duration = duration;
            this.Exception = exception;
            this.Status = status;
        }

        public string Description { get; }

        public TimeSpan Duration { get; }

        public Exception Exception { get; }

        public HealthCheckStatus Status { get; }
    }
}
