/*
 * Reports whether the Elasticsearch cluster answers a ping. Its attribute ties it to the
 * SearchGeneral setting SearchProviderName having the value ElasticsearchNext.
 */
using Jalnotec.Common.Dependencies;
using Jalnotec.Core.HealthCheck;
using Jalnotec.Core.Interfaces.Dependency;
using System.Threading.Tasks;

namespace Jalnotec.Search.ElasticsearchNext
{
    [DependencySystemSetting("SearchGeneral", "SearchProviderName", "ElasticsearchNext")]
    public class ElasticsearchHealthCheck : IHealthCheck
    {
        public async Task<HealthCheckResult> CheckHealthAsync()
        {
            try
            {
                // The client is resolved from the dependency locator on each call, and the ping
                // goes through the client for the product index type.
                var pingResponse = await DependencyLocator.Current.GetInstance<IElasticsearchIndex>().Client
                    .NestElasticClient("product").PingAsync().ConfigureAwait(false);
                // Only HTTP 200 counts as healthy. Any other status is reported with the client's
                // debug information, and any exception becomes an unhealthy result instead of
                // propagating.
                return pingResponse.ApiCall.HttpStatusCode == 200
                    ? HealthCheckResult.Healthy()
                    : HealthCheckResult.Unhealthy(
                        $"ElasticsearchNext Ping failed with status code {pingResponse.ApiCall.HttpStatusCode}.\n  {pingResponse.ApiCall.DebugInformation}");
            }
            catch (System.Exception ex)
            {
                return HealthCheckResult.Unhealthy("ElasticsearchNext Ping failed with exception.", ex);
            }
        }
    }
}
