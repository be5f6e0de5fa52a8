/*
 * Opens SQL Server connections for code that needs raw ADO.NET access, using the connection string
 * from the current ConnectionStringProvider.
 */
using System.Data;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Providers;
using Microsoft.Data.SqlClient;

namespace Jalnotec.Data.Providers.EntityFramework
{
    public class DbConnectionFactory: IDbConnectionFactory, IDependency
    {
        public IDbConnection CreateConnection()
        {
            return new SqlConnection(ConnectionStringProvider.Current.ConnectionString);
        }
    }
}
