using System.Configuration;

namespace Jalnotec.Core.Interfaces.Providers
{
    /// <summary>
    /// Reads the connection strings of the config file by name. Current serves the callers that run
    /// before the dependencies are registered; the registrar also registers this class as the
    /// IConnectionStringProvider. The strings are read once, at first use: under Mono the first touch
    /// of System.Web's hosting outside a site swaps the configuration for one without them.
    /// </summary>
    public class ConnectionStringProvider : IConnectionStringProvider
    {
        public static IConnectionStringProvider Current { get; } = new ConnectionStringProvider();

        public string ConnectionStringName => "Jalnotec.Commerce";

        public string ExtensionsConnectionStringName => "Jalnotec.Extensions";

        private static readonly ConnectionStringSettings Commerce = ConfigurationManager.ConnectionStrings["Jalnotec.Commerce"];

        private static readonly ConnectionStringSettings Extensions = ConfigurationManager.ConnectionStrings["Jalnotec.Extensions"];

        public string ConnectionString => Commerce?.ConnectionString;

        public string ExtensionsConnectionString => Extensions?.ConnectionString;

        /// <summary>The ADO.NET provider that the commerce connection string names.</summary>
        public static string ProviderName => Commerce?.ProviderName;
    }
}
