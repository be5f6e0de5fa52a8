/*
 * A pipe that removes one cached ETag row from a global temporary SQL Server table for a resource.
 * It does nothing when the resource name is blank or ETag caching is off in the performance
 * settings. Otherwise it opens its own connection, builds the table name from the current database
 * name, and deletes the row whose route pattern equals the resource plus the cache id cookie
 * value, if that table exists.
 */
using System.Data.SqlClient;
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Providers;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Pipelines.EtagCache.Parameters;
using Jalnotec.Core.Plugins.Pipelines.EtagCache.Results;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.SystemSetting.Groups.SystemSettings;

namespace Jalnotec.WebFramework.Content.Pipelines.Pipes.InvalidateCache
{
    public sealed class InvalidateCache :
      IPipe<InvalidateCacheParameter, InvalidateCacheResult>,
      IMultiInstanceDependency,
      IDependency,
      IExtension
    {
        private readonly PerformanceSettings _performanceSettings;
        private readonly IConnectionStringProvider _connectionStringProvider;
        private readonly ICookieManager _cookieManager;

        public InvalidateCache(
          PerformanceSettings performanceSettings,
          IConnectionStringProvider connectionStringProvider,
          ICookieManager cookieManager)
        {
            this._performanceSettings = performanceSettings;
            this._connectionStringProvider = connectionStringProvider;
            this._cookieManager = cookieManager;
        }

        public int Order => 100;

        public InvalidateCacheResult Execute(
          IUnitOfWork unitOfWork,
          InvalidateCacheParameter parameter,
          InvalidateCacheResult result)
        {
            if (parameter.Resource.IsBlank() || !this._performanceSettings.EtagCachingEnabled)
                return result;

            using (SqlConnection connection = new SqlConnection(this._connectionStringProvider.ConnectionString))
            {
                connection.Open();

                using (SqlCommand sqlCommand = connection.CreateCommand())
                {
                    // Global temporary (##) tables are shared across connections on the server, so
                    // the database name is folded into the table name. Non-alphanumeric characters
                    // are dropped: a database named Shop-Prod gives ##ETag_ShopProd.
                    string tableName = "##ETag_" + new string(connection.Database.Where(ch => char.IsLetterOrDigit(ch)).ToArray());

                    // The OBJECT_ID guard makes the command do nothing when the table does not
                    // exist. The table name is placed in the text directly, while the route
                    // pattern goes in as a parameter.
                    sqlCommand.CommandText = $"IF OBJECT_ID(N'{tableName}', N'U') IS NOT NULL\r\n            BEGIN\r\n                BEGIN TRANSACTION DELETE FROM {tableName} WHERE RoutePattern = @resource COMMIT TRANSACTION\r\n            END";

                    // Cached rows are keyed by the route pattern followed by the JalnotecCacheId
                    // cookie value, so only the row for the current cookie is removed.
                    string cacheId = this._cookieManager.Get("JalnotecCacheId");

                    sqlCommand.Parameters.Add(new SqlParameter("resource", parameter.Resource + cacheId));
                    sqlCommand.ExecuteNonQuery();

                    return result;
                }
            }
        }
    }
}
