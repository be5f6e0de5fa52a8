/*
 * Reports Hawksearch health by resolving the index client and requesting its current index: a
 * success status is healthy, any other status is unhealthy with the status code and response body,
 * and any exception is unhealthy carrying that exception.
 */
using Jalnotec.Common.Dependencies;
using Jalnotec.Core.HealthCheck;
using Jalnotec.Core.Interfaces.Dependency;
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace Jalnotec.Search.Hawksearch
{
	[DependencySystemSetting("SearchGeneral", "SearchIndexerName", "Hawksearch")]
	public class HawksearchHealthCheck : IHealthCheck, IDependency
	{
		public async Task<HealthCheckResult> CheckHealth()
		{
			try
			{
				var hawksearchIndex = DependencyLocator.Current.GetInstance<IHawksearchIndex>();
				var result = hawksearchIndex.Client.GetCurrentIndex();

				if (result.HttpResponse.IsSuccessStatusCode)
				{
					return HealthCheckResult.Healthy(null, null);
				}

				var statusCode = result.HttpResponse.StatusCode;
				// The response body is read only on failure so the message can show the server's
				// error text.
				var content = await result.HttpResponse.Content.ReadAsStringAsync();
				return HealthCheckResult.Unhealthy($"Hawksearch Ping failed with status code {statusCode}.\n  {content}", null);
			}
			catch (Exception ex)
			{
				// This also catches a failure to resolve the index.
				return HealthCheckResult.Unhealthy("Hawksearch Ping failed with exception.", ex);
			}
		}
	}
}
