using Newtonsoft.Json;

namespace Jalnotec.PaymentGateway.Square.Models
{
    /// <summary>
    /// An amount in the currency's smallest unit (cents), as the Square API takes it. The Square
    /// models are written from their callers (PaymentGatewaySquare, SquareClient).
    /// </summary>
    public class Money
    {
        public Money(long? amount, string currency)
        {
            this.Amount = amount;
            this.Currency = currency;
        }

        [JsonProperty("amount")]
        public long? Amount { get; }

        [JsonProperty("currency")]
        public string Currency { get; }
    }
}
