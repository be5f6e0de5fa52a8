/*
 * Returns a location provider by name; the name defaults to an empty string.
 */
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Core.Plugins.CurrentLocationProvider
{
    public interface ICurrentLocationProviderFactory : ISingletonLifetime
    {
        ICurrentLocationProvider GetCurrentLocationProvider(string name = "");
    }
}
