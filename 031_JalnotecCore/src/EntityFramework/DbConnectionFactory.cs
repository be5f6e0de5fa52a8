namespace Jalnotec.Core.EntityFramework
{
    using System.Data;
    using System.Data.Common;
    using System.Data.SqlClient;
    using Jalnotec.Common.Extensions;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.Providers;

    public class DbConnectionFactory : IDbConnectionFactory, IDependency
    {
        /// <summary>
        /// A new connection is created on every call; the caller owns and disposes it.
        /// </summary>
        public IDbConnection CreateConnection() => Create(ConnectionStringProvider.Current.ConnectionString);

        /// <summary>
        /// A connection of the ADO.NET provider that the commerce connection string names (its
        /// providerName; SQL Server when it names none), for the given connection string.
        /// </summary>
        public static DbConnection Create(string connectionString)
        {
            var providerName = ConnectionStringProvider.ProviderName;
            var connection = providerName.IsBlank() ? new SqlConnection() : DbProviderFactories.GetFactory(providerName).CreateConnection();
            connection.ConnectionString = connectionString;
            return connection;
        }

        /// <summary>
        /// Whether the commerce connection string names SQL Server (or no provider): SQL written in SQL
        /// Server's dialect runs only there, and a statement for the other provider stands beside it.
        /// </summary>
        public static bool IsSqlServer => ConnectionStringProvider.ProviderName.IsBlank() || ConnectionStringProvider.ProviderName == "System.Data.SqlClient";

        /// <summary>Adds a named parameter, whatever the command's provider.</summary>
        public static void AddParameter(IDbCommand command, string name, object value)
        {
            var parameter = command.CreateParameter();
            parameter.ParameterName = name;
            parameter.Value = value;
            command.Parameters.Add(parameter);
        }
    }
}
