/*
 * Store reply holding the shared transaction fields plus the stored payment_method record.
 */
namespace Jalnotec.PaymentGateway.Spreedly.Dto
{
	using System.Text.Json.Serialization;

	public class StoreResponse : TransactionBaseResponse
	{
		[JsonPropertyName("payment_method")]
		public PaymentMethod PaymentMethod { get; set; }
	}
}
