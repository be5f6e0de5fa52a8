/*
 * Deletes rows from the CacheState table whose route pattern starts with a given resource, but
 * only when etag caching is turned on in the performance settings. InvalidateEtagCache checks that
 * setting and then calls DeleteRows, which sends a parameterised SQL delete through the unit of
 * work's data provider.
 */
using System.Collections.ObjectModel;
using System.Data;
using System.Data.SqlClient;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.SystemSetting.Groups.SystemSettings;
using Jalnotec.WebFramework.Content.Services.Interfaces;

namespace Jalnotec.WebFramework.Content.Services
{
    public class EtagCacheService : IEtagCacheService, IDependency
    {
        private readonly IUnitOfWork unitOfWork;
        private readonly PerformanceSettings performanceSettings;

        public EtagCacheService(IUnitOfWorkFactory unitOfWorkFactory, PerformanceSettings performanceSettings)
        {
            // One unit of work is taken from the factory at construction and reused by every call.
            this.unitOfWork = unitOfWorkFactory.GetUnitOfWork();
            this.performanceSettings = performanceSettings;
        }

        public void InvalidateEtagCache(string resource)
        {
            // With etag caching turned off, nothing is deleted and the database is not called.
            if (!this.performanceSettings.EtagCachingEnabled)
            {
                return;
            }

            this.DeleteRows(resource);
        }

        private void DeleteRows(string resource)
        {
            Collection<IDbDataParameter> parameters = new Collection<IDbDataParameter>
                                                      {
                                                          new SqlParameter("resource", resource)
                                                      };
            // The LIKE pattern appends a wildcard to the resource, so '/products' matches both
            // '/products' and '/products/5'. The delete is wrapped in a transaction inside the SQL
            // text itself.
            const string sql = @"
                    BEGIN TRANSACTION
                        DELETE FROM CacheState WHERE RoutePattern like @resource + '%'
                    COMMIT TRANSACTION";
            this.unitOfWork.DataProvider.SqlExecuteNonQuery(sql, parameters, 90, true);
        }
    }
}
