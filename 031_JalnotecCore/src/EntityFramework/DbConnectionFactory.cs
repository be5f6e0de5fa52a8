namespace Jalnotec.Core.EntityFramework
{
    using System.Data;
    using System.Data.SqlClient;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.Providers;

    public class DbConnectionFactory : IDbConnectionFactory, IDependency
    {
        /// <summary>
        /// A new connection is created on every call; the caller owns and disposes it.
        /// </summary>
        public IDbConnection CreateConnection() => new SqlConnection(ConnectionStringProvider.Current.ConnectionString);
    }
}
