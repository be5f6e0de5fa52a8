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
        /// <summary>
        /// Taken once: under Mono the first touch of System.Web's hosting swaps the configuration
        /// for the web one, which has no connection strings outside a site.
        /// </summary>
        private static readonly ConnectionStringSettingsCollection ConnectionStrings = ConfigurationManager.ConnectionStrings;

        public static IConnectionStringProvider Current { get; } = new ConnectionStringProvider();

        public string ConnectionStringName => "Jalnotec.Commerce";

        public string ExtensionsConnectionStringName => "Jalnotec.Extensions";

        public string ConnectionString => ConnectionStrings[this.ConnectionStringName]?.ConnectionString;

        public string ExtensionsConnectionString => ConnectionStrings[this.ExtensionsConnectionStringName]?.ConnectionString;
    }
}
