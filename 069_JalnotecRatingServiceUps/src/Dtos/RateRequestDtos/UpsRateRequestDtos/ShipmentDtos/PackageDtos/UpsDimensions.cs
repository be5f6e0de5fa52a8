using Newtonsoft.Json;

namespace Jalnotec.RatingService.Ups.Dtos.RateRequestDtos.UpsRateRequestDtos.ShipmentDtos.PackageDtos
{
    /// <summary>
    /// A package's dimensions, whole-number text in the unit named beside them.
    /// </summary>
    public class UpsDimensions
    {
        [JsonProperty("UnitOfMeasurement")]
        public CodeDescriptionType UpsUnitOfMeasurement { get; set; }

        [JsonProperty]
        public string Length { get; set; }

        [JsonProperty]
        public string Width { get; set; }

        [JsonProperty]
        public string Height { get; set; }
    }
}
