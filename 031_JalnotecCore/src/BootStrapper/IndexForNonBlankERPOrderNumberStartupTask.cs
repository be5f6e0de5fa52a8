/*
 * At startup, builds a unique filtered index on OrderHistory.ERPOrderNumber that covers only
 * non-blank values. It picks SQL Server or PostgreSQL text from DbConnectionFactory.IsSqlServer.
 * Both statements are guarded, so reruns leave an existing index alone. Database failures are
 * logged as warnings and do not stop startup.
 */
using System.Data.Common;
using System.Data.SqlClient;

using Jalnotec.Common.Logging;
using Jalnotec.Core.Interfaces.BootStrapper;
using Jalnotec.Core.EntityFramework;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Providers;

using Owin;

namespace Jalnotec.Core.BootStrapper
{
    using System.Web.Http;

    [BootStrapperOrder(10)]
    public class IndexForNonBlankERPOrderNumberStartupTask : IStartupTask, IMultiInstanceDependency
    {
        private readonly IConnectionStringProvider connectionStringProvider;


        public IndexForNonBlankERPOrderNumberStartupTask(IConnectionStringProvider connectionStringProvider)
        {
            this.connectionStringProvider = connectionStringProvider;
        }

        public void Run(IAppBuilder app, HttpConfiguration config)
        {
            // The WHERE filter lets any number of rows share a blank ERPOrderNumber, and NULLs
            // fall outside it too because NULL <> '' is not true. Two rows holding, say, 'A100'
            // would still block the index.
            const string CreateIndexSql = @"IF NOT EXISTS (SELECT 1 FROM sys.indexes WHERE NAME = 'IX_OrderHistory_ERPOrderNumber_Unique_NonBlank')
CREATE UNIQUE INDEX IX_OrderHistory_ERPOrderNumber_Unique_NonBlank ON dbo.OrderHistory
(
    ERPOrderNumber
)
WHERE ErpOrderNumber <> ''
WITH (SORT_IN_TEMPDB = ON);";
            // The same index on PostgreSQL, whose guard is IF NOT EXISTS.
            const string CreateIndexPostgreSql = @"CREATE UNIQUE INDEX IF NOT EXISTS IX_OrderHistory_ERPOrderNumber_Unique_NonBlank ON dbo.OrderHistory (ERPOrderNumber) WHERE ErpOrderNumber <> ''";

            try
            {
                using (var connection = DbConnectionFactory.Create(this.connectionStringProvider.ConnectionString))
                {
                    using (var command = connection.CreateCommand())
                    {
                        // The command is created first, but the connection must be open before
                        // ExecuteNonQuery runs.
                        connection.Open();
                        command.CommandText = DbConnectionFactory.IsSqlServer ? CreateIndexSql : CreateIndexPostgreSql;
                        command.ExecuteNonQuery();
                    }
                }
            }
            catch (SqlException exception) when (exception.Number == 1505)
            {
                // Reached when existing duplicate non-blank values stop the index from being
                // built. No index then exists, so the check runs again on the next startup.
                LogHelper.For(this).Warn("OrderHistory table contains multiple records with the same (non-blank) ERPOrderNumber value. This can cause subtle inaccuracies in queries based on that data.");
            }
            catch (DbException exception)
            {
                LogHelper.For(this).Warn("There was a problem verifiying and/or creating the index IX_OrderHistory_ERPOrderNumber_Unique_NonBlank", exception);
            }
        }
    }
}
