/*
 * Finds the caller's location from the IP address alone by passing it to a geocoder provider
 * fetched by a fixed name. Failures of any kind, in the lookup or the geocoding, are swallowed and
 * turned into a new, empty LocationDto.
 */
using System;

namespace Jalnotec.Plugins.CurrentLocationProviders
{
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.CurrentLocationProvider;
    using Jalnotec.Core.Plugins.GeocoderProvider;

    [Serializable]
    [DependencyName("ByIp")]
    public class CurrentLocationProviderByIp : ICurrentLocationProvider
    {
        protected readonly IGeocoderProviderFactory GeocoderProviderFactory;
        
        public CurrentLocationProviderByIp(IGeocoderProviderFactory geocoderProviderFactory)
        {
            this.GeocoderProviderFactory = geocoderProviderFactory;
        }

        public virtual LocationDto GetCurrentLocation(
            Jalnotec.Data.Entities.Dtos.Interfaces.IUserProfile userProfile,
            Jalnotec.Data.Entities.Customer billTo,
            Jalnotec.Data.Entities.Customer shipTo,
            string ipAddress)
        {
            var locationDto = default(LocationDto);

            try
            {
                // The provider is fetched on every call, and whatever the geocoder returns,
                // address fields included, is passed back unchanged.
                locationDto = this.GeocoderProviderFactory.GetGeocoderProvider("FreeGeoip").Geocode(ipAddress);
            }
            catch (Exception)
            {
                return new LocationDto();
            }

            return locationDto;
        }
    }
}
