/*
 * Follows the bill-to provider's flow but uses the ship-to customer: its address is joined into
 * one string, geocoded, and the result's city, state, country and postal code are replaced with
 * the ship-to record's values. Any exception returns a new, empty LocationDto.
 */
using System;

namespace Jalnotec.Plugins.CurrentLocationProviders
{
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.CurrentLocationProvider;
    using Jalnotec.Core.Plugins.GeocoderProvider;

    [Serializable]
    [DependencyName("ByShipTo")]
    public class CurrentLocationProviderByShipTo : ICurrentLocationProvider
    {
        protected readonly IGeocoderProviderFactory GeocoderProviderFactory;
        
        public CurrentLocationProviderByShipTo(IGeocoderProviderFactory geocoderProviderFactory)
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
                var geocoderProvider = this.GeocoderProviderFactory.GetGeocoderProvider("Google");

                // Example: Address1 "5 Elm Rd", Address2 "Suite 200", Address3 blank, City
                // "Dover", no State, PostalCode "19901" gives "5 Elm Rd Suite 200 Dover,  19901",
                // because the comma and space are added even without a state.
                var address = $"{shipTo.Address1}{(shipTo.Address2.IsBlank() ? string.Empty : (" " + shipTo.Address2))}{(shipTo.Address3.IsBlank() ? string.Empty : (" " + shipTo.Address3))} {shipTo.City}{", " + (shipTo.State != null ? shipTo.State.Abbreviation : string.Empty)} {shipTo.PostalCode}";

                locationDto = geocoderProvider.Geocode(address);

                locationDto.City = shipTo.City;
                locationDto.StateAbbreviation = shipTo.State != null ? shipTo.State.Abbreviation : string.Empty;
                locationDto.CountryAbbreviation = shipTo.Country != null ? shipTo.Country.Abbreviation : string.Empty;
                locationDto.PostalCode = shipTo.PostalCode;
            }
            catch (Exception)
            {
                // A null shipTo throws NullReferenceException inside the try, so that case also
                // ends here.
                return new LocationDto();
            }

            return locationDto;
        }
    }
}
