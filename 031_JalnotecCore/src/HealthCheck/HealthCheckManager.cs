/*
 * Runs every registered IHealthCheck at once and merges their results. The combined result is
 * shared with callers for one second. A singleton keeps the Lazy task and its completion time
 * between calls. Each check's failure or exception is turned into a logged Unhealthy result
 * instead of an error.
 */
namespace Jalnotec.Core.HealthCheck
{
    using System;
    using System.Diagnostics;
    using System.Linq;
    using System.Threading.Tasks;
    using Jalnotec.Common;
    using Jalnotec.Common.Dependencies;
    using Jalnotec.Common.Logging;
    using Jalnotec.Common.Providers;
    using Jalnotec.Core.Interfaces.Dependency;

    public sealed class HealthCheckManager : IHealthCheckManager, ISingletonLifetime, IDependency
    {
        private readonly TimeSpan healthCheckCacheTimeout = TimeSpan.FromSeconds(1);

        /// <summary>
        /// The Lazy makes callers that hold the same instance await one shared run.
        /// </summary>
        private Lazy<Task<HealthCheckResults>> healthCheckResults;
        private DateTimeOffset healthCheckResultsCreatedOn;

        public async Task<HealthCheckResults> CheckHealthAsync()
        {
            if (this.healthCheckResults == null || DateTimeProvider.Current.Now.Subtract(this.healthCheckResultsCreatedOn) > this.healthCheckCacheTimeout)
            {
                this.healthCheckResults = new Lazy<Task<HealthCheckResults>>(this.ProcessHealthChecksAsync);
            }

            return await this.healthCheckResults.Value.ConfigureAwait(false);
        }

        private async Task<HealthCheckResults> ProcessHealthChecksAsync()
        {
            var results = new HealthCheckResults();

            // All checks start together; each one's exceptions are already caught in
            // ProcessHealthCheckAsync, so WhenAll sees no faults from them.
            var healthCheckResults = await Task.WhenAll(DependencyLocator.Current.GetAllInstances<IHealthCheck>().Select(this.ProcessHealthCheckAsync)).ConfigureAwait(false);

            foreach (var healthCheckResult in healthCheckResults)
            {
                results.AddHealthCheckResult(healthCheckResult);
            }

            this.healthCheckResultsCreatedOn = DateTimeProvider.Current.Now;

            return results;
        }

        private async Task<HealthCheckResult> ProcessHealthCheckAsync(IHealthCheck healthCheck)
        {
            var failed = false;

            var healthCheckStopWatch = Stopwatch.StartNew();

            HealthCheckResult result;
            try
            {
                result = await healthCheck.CheckHealthAsync().ConfigureAwait(false);
            }
            catch (Exception exception)
            {
                result = HealthCheckResult.Unhealthy("Health Check threw an exception", exception);
                failed = true;
            }

            // An unnamed result takes the check's class name, e.g.
            // "SqlServerDefaultConnectionHealthCheck".
            result.Name = result.Name.IsBlank() ? healthCheck.GetType().Name : result.Name;

            var healthCheckDuration = healthCheckStopWatch.Elapsed;
            // Exceptions are logged as errors and other non-healthy results as warnings; healthy
            // results are not logged.
            if (failed)
            {
                LogHelper.For(this).Error($"Health check failed. {healthCheck.GetType().Name} ({healthCheckDuration.ToString()}). {result}");
            }
            else if (result.Status != HealthCheckStatus.Healthy)
            {
                LogHelper.For(this).Warn($"Unhealthy. {healthCheck.GetType().Name} ({healthCheckDuration.ToString()}). {result}");
            }

            return result;
        }
    }
}
