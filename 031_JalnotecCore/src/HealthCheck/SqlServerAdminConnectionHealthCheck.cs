/*
 * Checks the admin database connection. Until the login is seen to hold CREATE SCHEMA permission,
 * every call runs the permission query. After that, each call runs a plain query. Healthy results
 * are cached for a minute in static state shared by all instances.
 */
namespace Jalnotec.Core.HealthCheck
{
    using System;
    using System.Collections.Generic;
    using System.Data.SqlClient;
    using System.Threading.Tasks;
    using Jalnotec.Common;
    using Jalnotec.Common.Providers;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Providers;

    public class SqlServerAdminConnectionHealthCheck : IHealthCheck, IDependency
    {
        /// <summary>
        /// Read once per instance, when the instance is created.
        /// </summary>
        private readonly string connectionString = PrivateConnectionStringProvider.Current.AdminConnectionString;
        /// <summary>
        /// Static: once one instance confirms the permission, no instance queries it again for the
        /// life of the process.
        /// </summary>
        private static bool validatedPermissions;
        /// <summary>
        /// Starts at the default time, so the first call always misses the cache.
        /// </summary>
        private static KeyValuePair<DateTimeOffset, HealthCheckResult> cache;

        public async Task<HealthCheckResult> CheckHealthAsync()
        {
            if (cache.Key.AddMinutes(1) > DateTimeProvider.Current.Now)
            {
                return cache.Value;
            }

            if (validatedPermissions == false)
            {
                var result = await this.ExecuteSqlAsync("SELECT * FROM sys.fn_my_permissions(null, 'database') WHERE permission_name = 'CREATE SCHEMA'");
                // Healthy here means the query ran without error and returned a row; an empty result
                // set counts as failure.
                if (result.Status == HealthCheckStatus.Healthy)
                {
                    validatedPermissions = true;
                }

                return result;
            }

            return await this.ExecuteSqlAsync("SELECT 1");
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
                        // Three seconds keeps a stalled database from holding up the health
                        // report.
                        command.CommandTimeout = 3;

                        // ExecuteScalar yields null when the query returns no rows, which is how a
                        // missing permission is detected.
                        var scalar = await command.ExecuteScalarAsync().ConfigureAwait(false);
                        if (scalar == null)
                        {
                            return HealthCheckResult.Unhealthy("Query returned no rows.", (Exception)null);
                        }

                        var result = HealthCheckResult.Healthy();
                        cache = new KeyValuePair<DateTimeOffset, HealthCheckResult>(DateTimeProvider.Current.Now, result);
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
