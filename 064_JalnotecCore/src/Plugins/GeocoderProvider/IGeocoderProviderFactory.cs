/*
 * Declares a factory that returns a geocoder provider chosen by name.
 */
namespace Jalnotec.Core.Plugins.GeocoderProvider
{
    using Jalnotec.Core.Interfaces.Dependency;

    public interface IGeocoderProviderFactory : ISingletonLifetime
    {
        IGeocoderProvider GetGeocoderProvider(string geocoderName);
    }
}
