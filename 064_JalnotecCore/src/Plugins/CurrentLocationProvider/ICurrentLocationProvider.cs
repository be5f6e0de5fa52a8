/*
 * Works out the current location from the user profile, the bill-to and ship-to customers and an
 * IP address, and returns it as a LocationDto.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.GeocoderProvider;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Entities.Dtos.Interfaces;

namespace Jalnotec.Core.Plugins.CurrentLocationProvider
{
    public interface ICurrentLocationProvider : IDependency, IExtension
    {
        LocationDto GetCurrentLocation(IUserProfile userProfile, Jalnotec.Data.Entities.Customer billTo, Jalnotec.Data.Entities.Customer shipTo, string ipAddress);
    }
}
