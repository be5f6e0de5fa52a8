/*
 * Reports the integration host as healthy only while the runner status says it is active. Any
 * other state, including cancelling jobs at shutdown, is unhealthy. An exception from reading the
 * status becomes an Unhealthy result that carries it, so it does not propagate.
 */
using System;
using System.Threading.Tasks;
using Jalnotec.Admin.Integration;
using Jalnotec.Core.HealthCheck;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Integration.WebService
{
  public class IntegrationServerHealthCheck : IHealthCheck
  {
    private IIntegrationRunnerStatus _integrationRunnerStatusStatus;

    public IntegrationServerHealthCheck(IIntegrationRunnerStatus integrationRunnerStatusStatus)
    {
      _integrationRunnerStatusStatus = integrationRunnerStatusStatus;
    }

    public Task<HealthCheckResult> CheckHealthAsync()
    {
      try
      {
        // The check does no asynchronous work, so each result is wrapped in a completed task.
        return _integrationRunnerStatusStatus.IsHostActive
          ? Task.FromResult(
            HealthCheckResult.Healthy("IntegrationServerHealthCheck succeeded - Integration jobs are enabled.", null))
          : Task.FromResult(
            HealthCheckResult.Unhealthy("IntegrationServerHealthCheck failed - Integration jobs are disabled.", null));
      }
      catch (Exception e)
      {
        return Task.FromResult(
          HealthCheckResult.Unhealthy("IntegrationServerHealthCheck failed with exception.", e));
      }
    }
  }
}
