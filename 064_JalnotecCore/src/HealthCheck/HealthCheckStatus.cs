/*
 * Health outcomes from best to worst; Healthy is 0, the default.
 */
namespace Jalnotec.Core.HealthCheck
{
    public enum HealthCheckStatus
    {
        Healthy,

        Degraded,

        Unhealthy
    }
}
