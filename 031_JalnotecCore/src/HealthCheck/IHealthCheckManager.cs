/*
 * Declares an asynchronous health check returning HealthCheckResults, marked with
 * ISingletonLifetime.
 */
using Jalnotec.Core.Interfaces.Dependency;
using System.Threading.Tasks;

namespace Jalnotec.Core.HealthCheck
{
    public interface IHealthCheckManager : ISingletonLifetime, IDependency
    {
        Task<HealthCheckResults> CheckHealthAsync();
    }
}
