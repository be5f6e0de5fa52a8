/*
 * Billing or shipping address as PayTrace JSON; Name and StreetAddress2 are left out of the JSON
 * when null, while the other fields are always written.
 */
using Newtonsoft.Json;

namespace Jalnotec.PaymentGateway.PayTrace.Models
{
    public class Address
    {
        [JsonProperty("name", NullValueHandling = NullValueHandling.Ignore)]
        public string Name { get; set; }

        [JsonProperty("street_address")]
        public string StreetAddress { get; set; }

        [JsonProperty("street_address2", NullValueHandling = NullValueHandling.Ignore)]
        public string StreetAddress2 { get; set; }

        [JsonProperty("city")]
        public string City { get; set; }

        [JsonProperty("state")]
        public string State { get; set; }

        [JsonProperty("country")]
        public string Country { get; set; }

        [JsonProperty("zip")]
        public string Zip { get; set; }
    }
}
