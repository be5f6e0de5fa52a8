/*
 * Declares geocoding of an address string into a LocationDto.
 */
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Core.Plugins.GeocoderProvider
{
    public interface IGeocoderProvider : IDependency
    {
        LocationDto Geocode(string address);
    }
}
