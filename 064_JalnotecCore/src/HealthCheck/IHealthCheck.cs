/*
 * A single health probe, run asynchronously, that returns a HealthCheckResult.
 */
using System.Threading.Tasks;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Core.HealthCheck
{
    public interface IHealthCheck : IDependency
    {
        Task<HealthCheckResult> CheckHealthAsync();
    }
}
