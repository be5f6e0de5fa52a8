/*
 * Holds the bodies of the Square calls as classes whose properties Newtonsoft.Json writes under
 * the snake_case keys named by JsonProperty. Every Builder wraps one instance from the moment it
 * is created. Its setters write into that instance and return the builder so calls can be chained,
 * and Build hands back that same object rather than a copy, so one builder yields one request. The
 * payment and refund builders take their required values in the constructor, while the customer
 * and card builders start empty and depend on the caller to set each field.
 */
using Newtonsoft.Json;

namespace Jalnotec.PaymentGateway.Square.Models
{
    // The requests of the API's calls, each built through its Builder as PaymentGatewaySquare does.
    public class CreatePaymentRequest
    {
        [JsonProperty("source_id")]
        public string SourceId { get; set; }

        [JsonProperty("idempotency_key")]
        public string IdempotencyKey { get; set; }

        [JsonProperty("amount_money")]
        public Money AmountMoney { get; set; }

        /// <summary>
        /// Nullable, so the request can carry an unset value as well as true or false;
        /// Autocomplete(null) clears an earlier choice.
        /// </summary>
        [JsonProperty("autocomplete")]
        public bool? Autocomplete { get; set; }

        [JsonProperty("customer_id")]
        public string CustomerId { get; set; }

        [JsonProperty("location_id")]
        public string LocationId { get; set; }

        [JsonProperty("billing_address")]
        public Address BillingAddress { get; set; }

        [JsonProperty("shipping_address")]
        public Address ShippingAddress { get; set; }

        public class Builder
        {
            private readonly CreatePaymentRequest request;

            /// <summary>
            /// The source, idempotency key and amount are the only values set here; addresses,
            /// location and autocomplete stay null until their setters run.
            /// </summary>
            public Builder(string sourceId, string idempotencyKey, Money amountMoney)
            {
                this.request = new CreatePaymentRequest { SourceId = sourceId, IdempotencyKey = idempotencyKey, AmountMoney = amountMoney };
            }

            public Builder Autocomplete(bool? value) { this.request.Autocomplete = value; return this; }

            public Builder BillingAddress(Address value) { this.request.BillingAddress = value; return this; }

            public Builder ShippingAddress(Address value) { this.request.ShippingAddress = value; return this; }

            public Builder LocationId(string value) { this.request.LocationId = value; return this; }

            /// <summary>
            /// Setter calls made after Build still change the returned request, since it is the
            /// builder's own object.
            /// </summary>
            public CreatePaymentRequest Build() => this.request;
        }
    }

    /// <summary>
    /// Has no properties, so it serializes to an empty JSON object; unlike the other builders, each
    /// Build call creates a fresh instance.
    /// </summary>
    public class CompletePaymentRequest
    {
        public class Builder
        {
            public CompletePaymentRequest Build() => new CompletePaymentRequest();
        }
    }

    public class RefundPaymentRequest
    {
        [JsonProperty("idempotency_key")]
        public string IdempotencyKey { get; set; }

        [JsonProperty("amount_money")]
        public Money AmountMoney { get; set; }

        [JsonProperty("payment_id")]
        public string PaymentId { get; set; }

        public class Builder
        {
            private readonly RefundPaymentRequest request;

            /// <summary>
            /// The payment being refunded is not a constructor argument; unless PaymentId is called
            /// before Build, that property stays null.
            /// </summary>
            public Builder(string idempotencyKey, Money amountMoney)
            {
                this.request = new RefundPaymentRequest { IdempotencyKey = idempotencyKey, AmountMoney = amountMoney };
            }

            public Builder PaymentId(string value) { this.request.PaymentId = value; return this; }

            public RefundPaymentRequest Build() => this.request;
        }
    }

    public class CreateCustomerRequest
    {
        [JsonProperty("idempotency_key")]
        public string IdempotencyKey { get; set; }

        [JsonProperty("given_name")]
        public string GivenName { get; set; }

        [JsonProperty("family_name")]
        public string FamilyName { get; set; }

        [JsonProperty("company_name")]
        public string CompanyName { get; set; }

        [JsonProperty("email_address")]
        public string EmailAddress { get; set; }

        [JsonProperty("phone_number")]
        public string PhoneNumber { get; set; }

        [JsonProperty("address")]
        public Address Address { get; set; }

        public class Builder
        {
            /// <summary>
            /// Created along with the builder, so every field that is never set stays null, the
            /// idempotency key included.
            /// </summary>
            private readonly CreateCustomerRequest request = new CreateCustomerRequest();

            public Builder IdempotencyKey(string value) { this.request.IdempotencyKey = value; return this; }

            public Builder GivenName(string value) { this.request.GivenName = value; return this; }

            public Builder FamilyName(string value) { this.request.FamilyName = value; return this; }

            public Builder CompanyName(string value) { this.request.CompanyName = value; return this; }

            public Builder EmailAddress(string value) { this.request.EmailAddress = value; return this; }

            public Builder PhoneNumber(string value) { this.request.PhoneNumber = value; return this; }

            public Builder Address(Address value) { this.request.Address = value; return this; }

            public CreateCustomerRequest Build() => this.request;
        }
    }

    /// <summary>
    /// Pairs a card source with the Card made by Card.Builder, which is written as a nested object
    /// under the "card" key.
    /// </summary>
    public class CreateCardRequest
    {
        [JsonProperty("idempotency_key")]
        public string IdempotencyKey { get; set; }

        [JsonProperty("source_id")]
        public string SourceId { get; set; }

        [JsonProperty("card")]
        public Card Card { get; set; }

        public class Builder
        {
            private readonly CreateCardRequest request = new CreateCardRequest();

            public Builder IdempotencyKey(string value) { this.request.IdempotencyKey = value; return this; }

            public Builder SourceId(string value) { this.request.SourceId = value; return this; }

            public Builder Card(Card value) { this.request.Card = value; return this; }

            public CreateCardRequest Build() => this.request;
        }
    }
}
