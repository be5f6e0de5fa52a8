/*
 * Geocodes the bill-to customer's postal address into a LocationDto, then overwrites its city,
 * state, country and postal code with the customer's own values. Any exception along the way
 * yields a new, empty LocationDto instead of propagating.
 */
using System;

namespace Jalnotec.Plugins.CurrentLocationProviders
{
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.CurrentLocationProvider;
    using Jalnotec.Core.Plugins.GeocoderProvider;

    [Serializable]
    [DependencyName("ByCustomer")]
    public class CurrentLocationProviderByCustomer : ICurrentLocationProvider
    {
        protected readonly IGeocoderProviderFactory GeocoderProviderFactory;
        
        public CurrentLocationProviderByCustomer(IGeocoderProviderFactory geocoderProviderFactory)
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

                var address = $"{billTo.Address1}{(billTo.Address2.IsBlank() ? string.Empty : (" " + billTo.Address2))}{(billTo.Address3.IsBlank() ? string.Empty : (" " + billTo.Address3))} {billTo.City}{", " + (billTo.State != null ? billTo.State.Abbreviation : string.Empty)} {billTo.PostalCode}";

                locationDto = geocoderProvider.Geocode(address);

                // These fields come from the customer record, not from the geocoder; a null State
                // or Country becomes an empty abbreviation.
                locationDto.City = billTo.City;
                locationDto.StateAbbreviation = billTo.State != null ? billTo.State.Abbreviation : string.Empty;
                locationDto.CountryAbbreviation = billTo.Country != null ? billTo.Country.Abbreviation : string.Empty;
                locationDto.PostalCode = billTo.PostalCode;
            }
            catch (Exception)
            {
                return new LocationDto();
            }

            return locationDto;
        }
    }
}
