/*
 * Geocoded location: decimal latitude and longitude plus address parts as text. The text fields
 * start as empty strings rather than null, and the coordinates start at zero; every member is
 * virtual.
 */
namespace Jalnotec.Core.Plugins.GeocoderProvider
{
    public class LocationDto
    {
        public virtual decimal Latitude { get; set; }

        public virtual decimal Longitude { get; set; }

        public virtual string City { get; set; } = string.Empty;

        public virtual string StateAbbreviation { get; set; } = string.Empty;

        public virtual string CountryAbbreviation { get; set; } = string.Empty;

        public virtual string PostalCode { get; set; } = string.Empty;
    }
}
