using Newtonsoft.Json;

namespace Jalnotec.PaymentGateway.Square.Models
{
    /// <summary>A payment as the API answers it: its id and status (APPROVED, COMPLETED, CANCELED, ...).</summary>
    public class Payment
    {
        [JsonProperty("id")]
        public string Id { get; set; }

        [JsonProperty("status")]
        public string Status { get; set; }
    }
}
