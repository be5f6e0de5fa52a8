/*
 * Exposes the main and extensions connection strings with their names, and carries the
 * ISingletonLifetime marker.
 */
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Core.Interfaces.Providers
{
    public interface IConnectionStringProvider : ISingletonLifetime
    {
        string ConnectionString { get; }

        string ExtensionsConnectionString { get; }

        string ConnectionStringName { get; }

        string ExtensionsConnectionStringName { get; }
    }
}
