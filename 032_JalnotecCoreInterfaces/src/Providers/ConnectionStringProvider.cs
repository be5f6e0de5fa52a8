using System.Configuration;

namespace Jalnotec.Core.Interfaces.Providers
{
    /// <summary>
    /// Reads the connection strings of the config file by name. Current serves the callers that run
    /// before the dependencies are registered; the registrar also registers this class as the
    /// IConnectionStringProvider.
    /// </summary>
    public class ConnectionStringProvider : IConnectionStringProvider
    {
        public static IConnectionStringProvider Current { get; } = new ConnectionStringProvider();

        public string ConnectionStringName => "Jalnotec.Commerce";

        public string ExtensionsConnectionStringName => "Jalnotec.Extensions";

        public string ConnectionString => ConfigurationManager.ConnectionStrings[this.ConnectionStringName]?.ConnectionString;

        public string ExtensionsConnectionString => ConfigurationManager.ConnectionStrings[this.ExtensionsConnectionStringName]?.ConnectionString;
    }
}
