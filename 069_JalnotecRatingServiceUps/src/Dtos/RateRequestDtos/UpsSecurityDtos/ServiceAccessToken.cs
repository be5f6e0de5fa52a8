/*
 * Service access token that carries the AccessLicenseNumber in the UPSSecurity block.
 */
namespace Jalnotec.RatingService.Ups.Dtos.RateRequestDtos.UpsSecurityDtos
{
    public class ServiceAccessToken
    {
        [Newtonsoft.Json.JsonProperty]
        public string AccessLicenseNumber { get; set; }
    }
}
