/*
 * Declares a factory that returns an IGeocoderProvider selected by geocoder name.
 */
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Core.Plugins.GeocoderProvider
{
    public interface IGeocoderProviderFactory : ISingletonLifetime, IDependency
    {
        IGeocoderProvider GetGeocoderProvider(string geocoderName);
    }
}
