/*
 * Exposes an admin connection string. EditorBrowsable(Never) hides the interface from IntelliSense
 * in referencing projects.
 */
using System.ComponentModel;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Core.Interfaces.Providers
{
    [EditorBrowsable(EditorBrowsableState.Never)]
    public interface IPrivateConnectionStringProvider : IDependency
    {
        string AdminConnectionString { get; }
    }
}
