/*
 * Reports whether the default SQL Server connection works by opening it and running SELECT 1. A
 * healthy result is held in a static cache for one minute and returned without touching the
 * database. Failures are never cached, so each call after a failure queries again.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using Jalnotec.Common.Providers;
using Jalnotec.Core.HealthCheck;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Providers;

namespace Jalnotec.Data.Providers.EntityFramework
{
    public class SqlServerDefaultConnectionHealthCheck : IHealthCheck, IDependency
    {
        private readonly string connectionString;
        /// <summary>
        /// This static field is shared by every instance of this class. It pairs the time a healthy
        /// result was recorded with that result. Its default key is DateTimeOffset.MinValue, so the
        /// first call always queries.
        /// </summary>
        private static KeyValuePair<DateTimeOffset, HealthCheckResult> cache;

        public SqlServerDefaultConnectionHealthCheck(IConnectionStringProvider connectionStringProvider)
        {
            connectionString = connectionStringProvider.ConnectionString;
        }

        public async Task<HealthCheckResult> CheckHealthAsync()
        {
            // The cache is used only while it is under a minute old. For example, a result cached
            // at time T is returned at T+30s, but at exactly T+60s the comparison is false and the
            // database is queried again.
            if (cache.Key.AddMinutes(1) > DateTimeProvider.Current.Now)
            {
                return cache.Value;
            }

            try
            {
                using (var connection = new SqlConnection(this.connectionString))
                {
                    await connection.OpenAsync().ConfigureAwait(false);

                    using (var command = connection.CreateCommand())
                    {
                        command.CommandText = "SELECT 1";
                        // The three-second limit covers only the query; opening the connection
                        // uses the connection string's own timeout.
                        command.CommandTimeout = 3;

                        await command.ExecuteScalarAsync().ConfigureAwait(false);
                    }

                    var result = HealthCheckResult.Healthy();
                    // The timestamp comes from the same clock that the freshness check reads.
                    cache = new KeyValuePair<DateTimeOffset, HealthCheckResult>(DateTimeProvider.Current.Now, result);

                    return result;
                }
            }
            catch (Exception ex)
            {
                // Any exception, whether from opening, querying or disposal, becomes an unhealthy
                // result carrying the exception, and the cache is left unchanged.
                return HealthCheckResult.Unhealthy("Unable to perform query.", ex);
            }
        }
    }
}
