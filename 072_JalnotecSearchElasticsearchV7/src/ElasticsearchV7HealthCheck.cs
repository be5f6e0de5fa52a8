/*
 * Reports Elasticsearch v7 health by pinging the cluster through the client for the "product"
 * index. The ping runs only when the configured provider name is one of two exact strings. Any
 * exception from resolving the index or pinging becomes an unhealthy result that carries the
 * exception.
 */
using System;
using System.Threading.Tasks;
using Jalnotec.Common.Dependencies;
using Jalnotec.Core.HealthCheck;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.SystemSetting.Groups.Search;

namespace Jalnotec.Search.ElasticsearchV7
{
    public class ElasticsearchV7HealthCheck : IHealthCheck, IDependency
    {
        private readonly SearchGeneralSettings searchGeneralSettings;

        public ElasticsearchV7HealthCheck(SearchGeneralSettings searchGeneralSettings)
        {
            this.searchGeneralSettings = searchGeneralSettings;
        }

        public async Task<HealthCheckResult> CheckHealthAsync()
        {
            var searchProviderName = this.searchGeneralSettings.SearchProviderName;
            // The comparison is exact and case-sensitive. Any other provider name, including null,
            // reports healthy without any network call.
            if (searchProviderName != "Elasticsearch v7" && searchProviderName != "Commerce Search v3")
            {
                return HealthCheckResult.Healthy(null, null);
            }

            try
            {
                // The index is resolved from the dependency locator at call time, so a failure to
                // resolve it is also caught below.
                var pingResponse = await DependencyLocator.Current.GetInstance<IElasticsearchIndex>()
                    .Client.NestElasticClient("product")
                    .PingAsync()
                    .ConfigureAwait(false);

                // A missing status code becomes 0 and reads as unhealthy. Only exactly 200 is
                // healthy, so a 204, for example, reports unhealthy together with the call's debug
                // information.
                return pingResponse.ApiCall.HttpStatusCode.GetValueOrDefault() == 200
                    ? HealthCheckResult.Healthy(null, null)
                    : HealthCheckResult.Unhealthy(
                        string.Format(
                            "ElasticsearchV7 Ping failed with status code {0}.\n  {1}",
                            pingResponse.ApiCall.HttpStatusCode,
                            pingResponse.ApiCall.DebugInformation),
                        null);
            }
            catch (Exception exception)
            {
                return HealthCheckResult.Unhealthy("ElasticsearchV7 Ping failed with exception.", exception);
            }
        }
    }
}
