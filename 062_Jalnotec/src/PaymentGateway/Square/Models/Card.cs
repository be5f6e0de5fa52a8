/*
 * Describes a card as the Square JSON carries it, with each property mapped to its snake_case key
 * by JsonProperty. The Builder fills only CustomerId, so a card built for a create-card request
 * names just its owner; the other fields are filled when a response is read.
 */
using Newtonsoft.Json;

namespace Jalnotec.PaymentGateway.Square.Models
{
    /// <summary>A card stored on a customer; built through its Builder for a create-card request.</summary>
    public class Card
    {
        [JsonProperty("id")]
        public string Id { get; set; }

        [JsonProperty("customer_id")]
        public string CustomerId { get; set; }

        [JsonProperty("card_brand")]
        public string CardType { get; set; }

        [JsonProperty("last_4")]
        public string Last4 { get; set; }

        [JsonProperty("exp_month")]
        public long? ExpMonth { get; set; }

        [JsonProperty("exp_year")]
        public long? ExpYear { get; set; }

        [JsonProperty("billing_address")]
        public Address BillingAddress { get; set; }

        [JsonProperty("enabled")]
        public bool? Enabled { get; set; }

        public class Builder
        {
            private readonly Card card = new Card();

            public Builder CustomerId(string value) { this.card.CustomerId = value; return this; }

            /// <summary>
            /// Returns the builder's own instance rather than a copy, so calling CustomerId after
            /// Build still changes the card already handed out.
            /// </summary>
            public Card Build() => this.card;
        }
    }
}
