/*
 * Pairs a party's name with its address in the shipment part of the rate request JSON.
 */
using Newtonsoft.Json;

namespace Jalnotec.RatingService.Ups.Dtos.RateRequestDtos.UpsRateRequestDtos.ShipmentDtos
{
    public class Ship
    {
        [JsonProperty]
        public string Name { get; set; }

        [JsonProperty]
        public UpsAddress Address { get; set; }
    }
}
