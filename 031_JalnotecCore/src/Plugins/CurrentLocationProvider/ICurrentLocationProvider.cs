/*
 * Declares a provider that returns a LocationDto for a user profile, bill-to and ship-to customers
 * and an IP address.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.GeocoderProvider;
using Jalnotec.Data.Entities;

namespace Jalnotec.Core.Plugins.CurrentLocationProvider
{
    public interface ICurrentLocationProvider : IDependency
    {
        LocationDto GetCurrentLocation(UserProfile userProfile, global::Jalnotec.Data.Entities.Customer billTo, global::Jalnotec.Data.Entities.Customer shipTo, string ipAddress);
    }
}
