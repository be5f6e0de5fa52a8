using Newtonsoft.Json;

namespace Jalnotec.PaymentGateway.Square.Models
{
    /// <summary>A refund as the API answers it: its id and status (PENDING, COMPLETED, FAILED, ...).</summary>
    public class PaymentRefund
    {
        [JsonProperty("id")]
        public string Id { get; set; }

        [JsonProperty("status")]
        public string Status { get; set; }
    }
}
