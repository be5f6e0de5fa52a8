/*
 * UPSSecurity block of the rate request, holding a username token serialized as UsernameToken and
 * the service access token. GetCacheKey puts both into the cache key.
 */
namespace Jalnotec.RatingService.Ups.Dtos.RateRequestDtos
{
    using Jalnotec.RatingService.Ups.Dtos.RateRequestDtos.UpsSecurityDtos;

    public class UpsSecurity
    {
        [Newtonsoft.Json.JsonProperty("UsernameToken")]
        public UserNameToken UserNameToken { get; set; }

        [Newtonsoft.Json.JsonProperty]
        public ServiceAccessToken ServiceAccessToken { get; set; }
    }
}
