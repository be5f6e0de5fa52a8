/*
 * One package entry of the rate request, serialized as PackagingType, Dimensions and
 * PackageWeight. AddPackages builds one per input package and sends dimensions and weight as
 * whole-number strings.
 */
namespace Jalnotec.RatingService.Ups.Dtos.RateRequestDtos.UpsRateRequestDtos.ShipmentDtos
{
    using Jalnotec.RatingService.Ups.Dtos.RateRequestDtos.UpsRateRequestDtos.ShipmentDtos.PackageDtos;

    public class Package
    {
        [Newtonsoft.Json.JsonProperty("PackagingType")]
        public CodeDescriptionType UsPackagingType { get; set; }

        [Newtonsoft.Json.JsonProperty("Dimensions")]
        public UpsDimensions UpsDimensions { get; set; }

        [Newtonsoft.Json.JsonProperty("PackageWeight")]
        public UpsPackageWeight UpsPackageWeight { get; set; }
    }
}
