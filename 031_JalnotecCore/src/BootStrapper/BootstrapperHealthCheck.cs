/*
 * Reports the application healthy once BootStrapper.IsComplete is true, and otherwise unhealthy
 * with a "BootStrapper not complete." message; the result is computed synchronously and returned
 * as a completed task.
 */
using Jalnotec.Core.HealthCheck;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Core.BootStrapper
{
    public class BootstrapperHealthCheck : IHealthCheck, IDependency
    {
        /// <summary>
        /// Checks the if BootstrapperHealthCheck is done.
        /// </summary>
        /// <returns>System.Threading.Tasks.Task&lt;Jalnotec.Core.HealthCheck.HealthCheckResult&gt;.</returns>
        public System.Threading.Tasks.Task<HealthCheckResult> CheckHealthAsync()
        {
            return System.Threading.Tasks.Task.FromResult(BootStrapper.IsComplete ? HealthCheckResult.Healthy(null) : HealthCheckResult.Unhealthy("BootStrapper not complete."));
        }
    }
}
