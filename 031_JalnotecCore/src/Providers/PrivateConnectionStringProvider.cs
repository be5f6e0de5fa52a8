namespace Jalnotec.Core.Providers
{
    using System.Configuration;
    using Jalnotec.Core.Interfaces.Providers;

    /// <summary>
    /// Reads the admin connection string (the login allowed to change the schema) from the config
    /// file. Current serves the callers that run before the dependencies are registered.
    /// </summary>
    public class PrivateConnectionStringProvider : IPrivateConnectionStringProvider
    {
        public static IPrivateConnectionStringProvider Current { get; } = new PrivateConnectionStringProvider();

        // Read once, at first use, as ConnectionStringProvider's.
        private static readonly string Admin = ConfigurationManager.ConnectionStrings["Jalnotec.Admin"]?.ConnectionString;

        public string AdminConnectionString => Admin;
    }
}
