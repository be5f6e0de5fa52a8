/*
 * Payeezy REST response deserialized with Newtonsoft.Json. It carries the transaction status,
 * identifiers, bank and gateway codes and messages, an optional token and an error block.
 */
namespace Jalnotec.PaymentGateway.Payeezy.ClientVersions.Rest.Dto
{
  using Jalnotec.Core.Extensions;
  using Newtonsoft.Json;

  public sealed class PayeezyResponse : IPayeezyResponse
  {
    [JsonProperty("correlation_id")]
    public string PayeezyInternalLogId { get; set; }

    [JsonProperty("transaction_status")]
    public string TransactionStatus { get; set; }

    [JsonProperty("validation_status")]
    public string ValidationStatus { get; set; }

    [JsonProperty("transaction_type")]
    public string TransactionType { get; set; }

    [JsonProperty("transaction_id")]
    public string TransactionId { get; set; }

    [JsonProperty("transaction_tag")]
    public string TransactionTag { get; set; }

    [JsonProperty("bank_resp_code")]
    public string BankResponseCode { get; set; }

    [JsonProperty("bank_message")]
    public string BankMessage { get; set; }

    /// <summary>
    /// This property has no JsonProperty attribute, so deserialization matches a JSON key by the
    /// property name itself. ECommerceResponseCode below works the same way.
    /// </summary>
    public string ECommerceResponseMessage { get; set; }

    [JsonProperty("gateway_resp_code")]
    public string GatewayResponseCode { get; set; }

    [JsonProperty("gateway_message")]
    public string GatewayMessage { get; set; }

    [JsonProperty("token")]
    public PayeezyResponseToken Token { get; set; }

    [JsonProperty("Error")]
    public PayeezyResponseError Error { get; set; }

    /// <summary>
    /// Excluded from JSON in both directions, so it holds only what code assigns to it.
    /// </summary>
    [JsonIgnore]
    public string TransarmorToken { get; set; }

    /// <summary>
    /// True when transaction_status came back non-blank, as judged by the IsNotBlank extension.
    /// </summary>
    public bool HasTransactionStatus() => this.TransactionStatus.IsNotBlank();

    public string ECommerceResponseCode { get; set; }
  }
}
