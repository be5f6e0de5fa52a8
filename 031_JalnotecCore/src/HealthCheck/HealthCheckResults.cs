/*
 * Collects individual health check results into one status and an elapsed time measured from
 * construction.
 */
namespace Jalnotec.Core.HealthCheck
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using Jalnotec.Common;
    using Jalnotec.Common.Providers;

    public class HealthCheckResults
    {
        private readonly List<HealthCheckResult> results = new List<HealthCheckResult>();

        public HealthCheckResults()
        {
            this.StartTime = DateTimeProvider.Current.Now;
        }

        public ReadOnlyCollection<HealthCheckResult> Results => results.AsReadOnly();

        /// <summary>
        /// Keeps its default value until a non-healthy result arrives; after that it stays
        /// Unhealthy.
        /// </summary>
        public HealthCheckStatus Status { get; private set; }

        private DateTimeOffset StartTime { get; }

        public TimeSpan Duration { get; private set; }

        public void AddHealthCheckResult(HealthCheckResult healthCheckResult)
        {
            this.results.Add(healthCheckResult);

            if (healthCheckResult.Status != HealthCheckStatus.Healthy)
            {
                this.Status = HealthCheckStatus.Unhealthy;
            }

            // Updated on every add, so it spans from construction to the latest result.
            this.Duration = DateTimeProvider.Current.Now.Subtract(this.StartTime);
        }
    }
}
