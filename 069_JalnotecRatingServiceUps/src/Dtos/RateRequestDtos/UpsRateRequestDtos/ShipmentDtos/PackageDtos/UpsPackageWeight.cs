/*
 * Holds a package weight, kept as text, with its unit of measurement for the rate request JSON.
 */
using Newtonsoft.Json;

namespace Jalnotec.RatingService.Ups.Dtos.RateRequestDtos.UpsRateRequestDtos.ShipmentDtos.PackageDtos
{
    public class UpsPackageWeight
    {
        /// <summary>
        /// Serialized under the key UnitOfMeasurement rather than the property name.
        /// </summary>
        [JsonProperty("UnitOfMeasurement")]
        public CodeDescriptionType UpsUnitOfMeasurement { get; set; }

        [JsonProperty]
        public string Weight { get; set; }
    }
}
