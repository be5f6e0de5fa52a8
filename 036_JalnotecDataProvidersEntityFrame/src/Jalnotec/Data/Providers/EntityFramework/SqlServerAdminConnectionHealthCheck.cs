/*
 * Reports whether the admin connection string can reach SQL Server. The first successful check
 * must also show that the login holds the CREATE SCHEMA database permission. After that, later
 * checks only run SELECT 1. Both queries go through ExecuteSqlAsync, which turns any exception or
 * empty result into an unhealthy result. Healthy results are kept for one minute in static state
 * shared by every instance.
 */
using System;
using System.Data.SqlClient;
using System.Threading.Tasks;
using Jalnotec.Common.Providers;
using Jalnotec.Core.HealthCheck;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Providers;

namespace Jalnotec.Data.Providers.EntityFramework
{
    public class SqlServerAdminConnectionHealthCheck : IHealthCheck, IDependency
    {
        private readonly string connectionString;

        /// <summary>
        /// Set once the permission query succeeds. Because it is static, it stays set for the
        /// process and every instance skips that query afterwards.
        /// </summary>
        private static bool validatedPermissions;

        /// <summary>
        /// Written only on a healthy result, so failures are never cached and the next call queries
        /// again. The default Time makes the first call miss the cache.
        /// </summary>
        private static (DateTimeOffset Time, HealthCheckResult Result) cache;

        public SqlServerAdminConnectionHealthCheck()
        {
            this.connectionString = PrivateConnectionStringProvider.Current.AdminConnectionString;
        }

        public async Task<HealthCheckResult> CheckHealthAsync()
        {
            // Example: a healthy result cached at 10:00:00 is returned for calls before 10:01:00;
            // a call at exactly 10:01:00 queries again.
            if (cache.Time.AddMinutes(1) > DateTimeProvider.Current.Now)
            {
                return cache.Result;
            }

            if (!validatedPermissions)
            {
                // An empty permission result marks the check unhealthy, as does an exception.
                var result = await ExecuteSqlAsync(
                    "SELECT * FROM sys.fn_my_permissions(null, 'database') WHERE permission_name = 'CREATE SCHEMA'");

                if (result.Status == HealthCheckStatus.Healthy)
                {
                    validatedPermissions = true;
                }

                return result;
            }

            return await ExecuteSqlAsync("SELECT 1");
        }

        private async Task<HealthCheckResult> ExecuteSqlAsync(string commandText)
        {
            try
            {
                using (var connection = new SqlConnection(this.connectionString))
                {
                    await connection.OpenAsync().ConfigureAwait(false);

                    using (var command = connection.CreateCommand())
                    {
                        command.CommandText = commandText;
                        command.CommandTimeout = 3;
                        var scalar = await command.ExecuteScalarAsync().ConfigureAwait(false);
                        // ExecuteScalar yields null when no row comes back. For the permission
                        // query, that means the permission is absent.
                        if (scalar == null)
                        {
                            return HealthCheckResult.Unhealthy(
                                "Query returned no rows.",
                                new InvalidOperationException("Query returned no rows."));
                        }

                        var result = HealthCheckResult.Healthy();

                        cache = (DateTimeProvider.Current.Now, result);

                        return result;
                    }
                }
            }
            catch (Exception ex)
            {
                return HealthCheckResult.Unhealthy("Unable to perform query.", ex);
            }
        }
    }
}
