/*
 * JSON body for a PayTrace sale charged against a stored customer, serialized as amount and
 * customer_id.
 */
namespace Jalnotec.PaymentGateway.PayTrace.Models
{
    using Newtonsoft.Json;

    internal class VaultSaleByCustomerIdRequest
    {
        [JsonProperty("amount")]
        public double Amount { get; set; }

        [JsonProperty("customer_id")]
        public string CustomerId { get; set; }
    }
}
