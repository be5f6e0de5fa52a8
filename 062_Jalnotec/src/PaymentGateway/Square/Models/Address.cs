/*
 * An address is serialized to JSON with the snake_case names set by JsonProperty. Its nested
 * Builder fills one instance through chained setters and hands that instance back from Build.
 */
using Newtonsoft.Json;

namespace Jalnotec.PaymentGateway.Square.Models
{
    /// <summary>A billing or shipping address; built through its Builder.</summary>
    public class Address
    {
        [JsonProperty("address_line_1")]
        public string AddressLine1 { get; set; }

        [JsonProperty("address_line_2")]
        public string AddressLine2 { get; set; }

        [JsonProperty("locality")]
        public string Locality { get; set; }

        [JsonProperty("postal_code")]
        public string PostalCode { get; set; }

        [JsonProperty("country")]
        public string Country { get; set; }

        public class Builder
        {
            /// <summary>
            /// Each Builder owns exactly one Address, created with the Builder.
            /// </summary>
            private readonly Address address = new Address();

            public Builder AddressLine1(string value) { this.address.AddressLine1 = value; return this; }

            public Builder AddressLine2(string value) { this.address.AddressLine2 = value; return this; }

            public Builder Locality(string value) { this.address.Locality = value; return this; }

            public Builder PostalCode(string value) { this.address.PostalCode = value; return this; }

            public Builder Country(string value) { this.address.Country = value; return this; }

            /// <summary>
            /// Build returns the same instance every time. Setters called after Build change the
            /// address that was already returned, so use a new Builder for each address.
            /// </summary>
            public Address Build() => this.address;
        }
    }
}
