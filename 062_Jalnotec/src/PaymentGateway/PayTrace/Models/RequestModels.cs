/*
 * JSON body models for PayTrace requests, plus the card, customer and discretionary-data shapes
 * they nest. Request classes derive from BaseRequestModel. Its AuthToken and Endpoint are kept out
 * of the body and are read only by the API client, for the Authorization header and the URL.
 * Customer appears in export responses, where its CreditCard carries the masked number instead of
 * the full one.
 */
using Newtonsoft.Json;

namespace Jalnotec.PaymentGateway.PayTrace.Models
{
    /// <summary>
    /// The API client fills integrator_id from settings just before serialization; it is dropped
    /// from the JSON if still null.
    /// </summary>
    internal abstract class BaseRequestModel : IApiRequest
    {
        [JsonIgnore]
        public string AuthToken { get; set; }

        [JsonIgnore]
        public string Endpoint { get; set; }

        [JsonProperty("integrator_id", NullValueHandling = NullValueHandling.Ignore)]
        public string IntegratorId { get; set; }
    }

    internal class CaptureTransactionRequest : BaseRequestModel
    {
        [JsonProperty("amount", NullValueHandling = NullValueHandling.Ignore)]
        public decimal Amount { get; set; }

        [JsonProperty("transaction_id")]
        public string TransactionId { get; set; }
    }

    /// <summary>
    /// https://developers.paytrace.com/support/home#create-customer-profile
    /// </summary>
    internal class CreateCustomerProfileRequest : BaseRequestModel
    {
        [JsonProperty("customer_id")]
        public string CustomerId { get; set; }

        /// <summary>
        /// Built by GetCreditCard, so the number here is the token utility's conversion of the card
        /// number.
        /// </summary>
        [JsonProperty("credit_card")]
        public CreditCard CredCard { get; set; }

        [JsonProperty("billing_address")]
        public Address BillingAddress { get; set; }
    }

    /// <summary>
    /// https://developers.paytrace.com/support/home#credit-card-object
    /// </summary>
    public class CreditCard
    {
        [JsonProperty("number")]
        public string CcNumber { get; set; }

        /// <summary>
        /// Never set by GetCreditCard, so it is left out of outgoing requests; in export responses
        /// it is read and copied into the stored profile's MaskedCardNumber.
        /// </summary>
        [JsonProperty("masked_number", NullValueHandling = NullValueHandling.Ignore)]
        public string MaskedCcNumber { get; set; }

        /// <summary>
        /// Plain integers; the gateway later formats them as month/year with no zero padding.
        /// </summary>
        [JsonProperty("expiration_month")]
        public int ExpirationMonth { get; set; }

        [JsonProperty("expiration_year")]
        public int ExpirationYear { get; set; }
    }

    public class Customer
    {
        [JsonProperty("customer_id")]
        public string CustomerId { get; set; }

        [JsonProperty("credit_card")]
        public CreditCard CreditCard { get; set; }

        [JsonProperty("billing_address")]
        public Address BillingAddress { get; set; }

        [JsonProperty("shipping_address", NullValueHandling = NullValueHandling.Ignore)]
        public Address ShippingAddress { get; set; }
    }

    /// <summary>
    /// https://developers.paytrace.com/support/home#discretionay-data
    /// </summary>
    internal class CustomerDiscretionaryData
    {
        /// <summary>
        /// Default testing name expected by paytrace
        ///
        /// https://developers.paytrace.com/support/home#discretionay-data
        /// </summary>
        public string TestingField { get; set; }

        /// <summary>
        /// Default testing name expected by paytrace
        ///
        /// https://developers.paytrace.com/support/home#discretionay-data
        /// </summary>
        [JsonProperty("Testing_DisData")]
        public string Testing_DisData { get; set; }
    }

    internal class DeleteCustomerProfileRequest : BaseRequestModel
    {
        [JsonProperty("customer_id")]
        public string CustomerId { get; set; }
    }

    internal class ExportCustomerProfileRequest : BaseRequestModel
    {
        [JsonProperty("customer_id")]
        public string CustomerId { get; set; }
    }

    internal class KeyedRequest : BaseRequestModel
    {
        [JsonProperty("amount")]
        public decimal Amount { get; set; }

        [JsonProperty("credit_card")]
        public CreditCard CreditCard { get; set; }

        /// <summary>
        /// Has no null-handling override, so when BypassCvv leaves it null, default serializer
        /// settings write "csc": null rather than omitting it.
        /// </summary>
        [JsonProperty("csc")]
        public string Csc { get; set; }

        [JsonProperty("billing_address")]
        public Address BillingAddress { get; set; }

        /// <summary>
        /// Omitted when GetAddress received no ship-to address and returned null.
        /// </summary>
        [JsonProperty("shipping_address", NullValueHandling = NullValueHandling.Ignore)]
        public Address ShippingAddress { get; set; }

        [JsonProperty("customer_reference_id")]
        public string CustomerReferenceId { get; set; }
    }
}
