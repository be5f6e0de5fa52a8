/*
 * Declares turning an address string into a LocationDto.
 */
namespace Jalnotec.Core.Plugins.GeocoderProvider
{
    using Jalnotec.Core.Interfaces.Dependency;

    [DependencyInterceptable]
    public interface IGeocoderProvider : IDependency, IExtension
    {
        LocationDto Geocode(string address);
    }
}
