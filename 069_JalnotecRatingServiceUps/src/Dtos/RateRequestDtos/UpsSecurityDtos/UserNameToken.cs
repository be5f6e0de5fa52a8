/*
 * Username token of the UPSSecurity block; UserName serializes as Username, and Password keeps its
 * own name.
 */
namespace Jalnotec.RatingService.Ups.Dtos.RateRequestDtos.UpsSecurityDtos
{
    public class UserNameToken
    {
        [Newtonsoft.Json.JsonProperty("Username")]
        public string UserName { get; set; }

        [Newtonsoft.Json.JsonProperty]
        public string Password { get; set; }
    }
}
