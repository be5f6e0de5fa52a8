/*
 * Describes the shipper in the rate request JSON as a name, a shipper number and an address.
 */
using Newtonsoft.Json;

namespace Jalnotec.RatingService.Ups.Dtos.RateRequestDtos.UpsRateRequestDtos.ShipmentDtos
{
    public class Shipper
    {
        [JsonProperty]
        public string Name { get; set; }

        [JsonProperty]
        public string ShipperNumber { get; set; }

        [JsonProperty]
        public UpsAddress Address { get; set; }
    }
}
