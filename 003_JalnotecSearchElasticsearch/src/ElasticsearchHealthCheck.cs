/*
 * Reports whether the Elasticsearch search backend is reachable by pinging the server through the
 * shared client from IElasticsearchIndex. When Elasticsearch is not the configured search
 * provider, the check passes without contacting any server.
 */
using System;
using System.Threading.Tasks;
using Jalnotec.Core.HealthCheck;
using Jalnotec.Core.SystemSetting.Groups.Search;

namespace Jalnotec.Search.Elasticsearch
{
    using Jalnotec.Common.Dependencies;
    using Jalnotec.Core.Interfaces.Dependency;

    public class ElasticsearchHealthCheck : IHealthCheck, IDependency
    {
        private SearchGeneralSettings _searchGeneralSettings;

        public ElasticsearchHealthCheck(SearchGeneralSettings searchGeneralSettings)
        {
            _searchGeneralSettings = searchGeneralSettings;
        }

        public async Task<HealthCheckResult> CheckHealthAsync()
        {
            if (_searchGeneralSettings.SearchProviderName != "Elasticsearch")
            {
                return HealthCheckResult.Healthy();
            }

            try
            {
                // The index is resolved at call time rather than injected, and its client is built
                // lazily. A blank server URL or a connection fault therefore shows up here as an
                // exception and is reported as unhealthy.
                var result = await DependencyLocator.Current.GetInstance<IElasticsearchIndex>().Client.PingAsync().ConfigureAwait(false);
                return result.ApiCall.HttpStatusCode == 200
                    ? HealthCheckResult.Healthy()
                    : HealthCheckResult.Unhealthy($"Elasticsearch Ping failed with status code {result.ApiCall.HttpStatusCode}.\n  {result.ApiCall.DebugInformation}");
            }
            catch (Exception exception)
            {
                return HealthCheckResult.Unhealthy("Elasticsearch Ping failed with exception.", exception);
            }
        }
    }
}
