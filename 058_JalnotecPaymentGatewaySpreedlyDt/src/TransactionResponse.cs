/*
 * Transaction reply that adds flags for retain_on_success and for whether a payment method was
 * added.
 */
namespace Jalnotec.PaymentGateway.Spreedly.Dto
{
	using System.Text.Json.Serialization;

	public class TransactionResponse : TransactionBaseResponse
	{
		[JsonPropertyName("retain_on_success")]
		public bool RetainOnSuccess { get; set; }

		[JsonPropertyName("payment_method_added")]
		public bool PaymentMethodAdded { get; set; }
	}
}
