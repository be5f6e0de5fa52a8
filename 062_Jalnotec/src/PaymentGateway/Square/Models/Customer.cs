using Newtonsoft.Json;

namespace Jalnotec.PaymentGateway.Square.Models
{
    /// <summary>A customer as the API answers it.</summary>
    public class Customer
    {
        [JsonProperty("id")]
        public string Id { get; set; }
    }
}
