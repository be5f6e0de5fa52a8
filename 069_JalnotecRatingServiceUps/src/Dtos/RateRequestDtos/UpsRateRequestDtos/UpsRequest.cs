/*
 * Request header element carrying the RequestOption string and a TransactionReference, each
 * serialized under its own property name.
 */
namespace Jalnotec.RatingService.Ups.Dtos.RateRequestDtos.UpsRateRequestDtos
{
    public class UpsRequest
    {
        [Newtonsoft.Json.JsonProperty]
        public string RequestOption { get; set; }

        [Newtonsoft.Json.JsonProperty]
        public TransactionReference TransactionReference { get; set; }
    }
}
