/*
 * Reports whether the extensions SQL Server connection works by opening it and running SELECT 1. A
 * healthy result is held in a static cache for one minute and returned without querying. This
 * cache is separate from the default connection check's, and failures are never cached.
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
    public class SqlServerExtensionsConnectionHealthCheck : IHealthCheck, IDependency
    {
        private readonly string connectionString;
        /// <summary>
        /// This static field is shared by all instances of this class only. It stores the time of
        /// the last healthy result together with that result. Its default key of
        /// DateTimeOffset.MinValue forces a query on the first call.
        /// </summary>
        private static KeyValuePair<DateTimeOffset, HealthCheckResult> cache;

        public SqlServerExtensionsConnectionHealthCheck(IConnectionStringProvider connectionStringProvider)
        {
            connectionString = connectionStringProvider.ExtensionsConnectionString;
        }

        public async Task<HealthCheckResult> CheckHealthAsync()
        {
            // The cache is reused only while it is under a minute old. A result cached at time T
            // is returned at T+59s, while at T+60s the check fails and a new query runs.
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
                        // The three-second timeout applies to the query only, not to opening the
                        // connection.
                        command.CommandTimeout = 3;

                        await command.ExecuteScalarAsync().ConfigureAwait(false);
                    }

                    var result = HealthCheckResult.Healthy();
                    // The timestamp is taken from the same clock the freshness check compares
                    // against.
                    cache = new KeyValuePair<DateTimeOffset, HealthCheckResult>(DateTimeProvider.Current.Now, result);

                    return result;
                }
            }
            catch (Exception ex)
            {
                // An exception from any step returns an unhealthy result carrying the exception,
                // and the cached entry stays as it was.
                return HealthCheckResult.Unhealthy("Unable to perform query.", ex);
            }
        }
    }
}
