/*
 * Declares a factory that returns an ICurrentLocationProvider by name; callers may leave the name
 * argument out.
 */
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Core.Plugins.CurrentLocationProvider
{
    public interface ICurrentLocationProviderFactory : ISingletonLifetime, IDependency
    {
        ICurrentLocationProvider GetCurrentLocationProvider(string name = "");
    }
}
