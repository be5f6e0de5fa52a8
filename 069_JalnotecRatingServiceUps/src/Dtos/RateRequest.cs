/*
 * Top-level rate request body. Its two parts serialize as UPSSecurity and RateRequest, and the
 * rating pipes write the shipment into the RateRequest part.
 */
namespace Jalnotec.RatingService.Ups.Dtos
{
    using Jalnotec.RatingService.Ups.Dtos.RateRequestDtos;

    public class RateRequest
    {
        [Newtonsoft.Json.JsonProperty("UPSSecurity")]
        public UpsSecurity UpsSecurity { get; set; }

        [Newtonsoft.Json.JsonProperty("RateRequest")]
        public UpsRateRequest UpsRateRequest { get; set; }
    }
}
