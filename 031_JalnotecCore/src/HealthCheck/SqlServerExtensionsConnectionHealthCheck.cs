/*
 * Checks the extensions connection string the same way: it opens a connection and runs a trivial
 * query with a three-second timeout. A success is cached for one minute in static state. Failures
 * become Unhealthy results and are retried on the next call.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using Jalnotec.Common.Providers;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Providers;

namespace Jalnotec.Core.HealthCheck
{
    public class SqlServerExtensionsConnectionHealthCheck : IHealthCheck, IDependency
    {
        private readonly string connectionString;

        /// <summary>
        /// Static and separate from the other checks' caches, so each connection is timed
        /// independently.
        /// </summary>
        private static KeyValuePair<DateTimeOffset, HealthCheckResult> cache;

        public SqlServerExtensionsConnectionHealthCheck(IConnectionStringProvider connectionStringProvider)
        {
            this.connectionString = connectionStringProvider.ExtensionsConnectionString;
        }

        public async Task<HealthCheckResult> CheckHealthAsync()
        {
            // Within a minute of the last success, the stored Healthy result is returned without
            // touching the database.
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
                        command.CommandTimeout = 3;

                        // Only the absence of an exception matters here; the returned value is not
                        // inspected.
                        await command.ExecuteScalarAsync().ConfigureAwait(false);
                    }

                    var result = HealthCheckResult.Healthy();
                    cache = new KeyValuePair<DateTimeOffset, HealthCheckResult>(DateTimeProvider.Current.Now, result);
                    return result;
                }
            }
            catch (Exception ex)
            {
                return HealthCheckResult.Unhealthy("Unable to perform query.", ex);
            }
        }
    }
}
