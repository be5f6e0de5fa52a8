/*
 * Shipment element of the rate request: shipper, ship-to, ship-from, service and a package array
 * serialized under the singular JSON name Package. AddShipper, AddShipTo, AddShipFrom and
 * AddPackages each set one part.
 */
namespace Jalnotec.RatingService.Ups.Dtos.RateRequestDtos.UpsRateRequestDtos
{
    using Jalnotec.RatingService.Ups.Dtos.RateRequestDtos.UpsRateRequestDtos.ShipmentDtos;

    public class Shipment
    {
        [Newtonsoft.Json.JsonProperty("Shipper")]
        public Shipper UpsShipper { get; set; }

        [Newtonsoft.Json.JsonProperty("ShipTo")]
        public Ship UpsShipTo { get; set; }

        [Newtonsoft.Json.JsonProperty("ShipFrom")]
        public Ship UpsShipFrom { get; set; }

        [Newtonsoft.Json.JsonProperty("Service")]
        public Service UpsService { get; set; }

        [Newtonsoft.Json.JsonProperty("Package")]
        public Package[] UpsPackages { get; set; }
    }
}
