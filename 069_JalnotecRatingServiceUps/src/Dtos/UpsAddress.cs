/*
 * Address serialized into the shipper, ship-to and ship-from elements. The Address array holds the
 * street lines, which the pipes copy as they are, three or four per address.
 */
using Newtonsoft.Json;

namespace Jalnotec.RatingService.Ups.Dtos
{
    public class UpsAddress
	{
        [JsonProperty]
        public string[] Address { get; set; }
		
        [JsonProperty]
        public string City { get; set; }

        [JsonProperty]
        public string StateProvinceCode { get; set; }

        [JsonProperty]
        public string PostalCode { get; set; }

        [JsonProperty]
        public string CountryCode { get; set; }
	}
}
