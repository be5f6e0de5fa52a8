/*
 * Inner RateRequest element with the request options, pickup type, customer classification and
 * shipment. The shipment is created up front so pipes can assign into it directly.
 */
using Jalnotec.RatingService.Ups.Dtos.RateRequestDtos.UpsRateRequestDtos;

namespace Jalnotec.RatingService.Ups.Dtos.RateRequestDtos
{
    using Jalnotec.RatingService.Ups.Dtos.RateRequestDtos.UpsRateRequestDtos.ShipmentDtos;

    public class UpsRateRequest
    {
        [Newtonsoft.Json.JsonProperty("Request")]
        public UpsRequest UpsRequest { get; set; }

        [Newtonsoft.Json.JsonProperty("PickupType")]
        public CodeDescriptionType PickupType { get; set; }

        [Newtonsoft.Json.JsonProperty("CustomerClassification")]
        public CodeDescriptionType CustomerClassification { get; set; }

        /// <summary>
        /// Initialised here so AddShipper, AddShipTo, AddShipFrom and AddPackages can set shipment
        /// parts without first creating the shipment.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Shipment")]
        public Shipment UpsShipment { get; set; } = new Shipment();
    }
}
