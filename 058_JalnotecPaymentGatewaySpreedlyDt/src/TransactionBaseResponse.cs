/*
 * Carries the fields that every Spreedly transaction answer shares, read through the snake-case
 * names in the attributes. ErrorResponse holds one error of a refused request.
 */
namespace Jalnotec.PaymentGateway.Spreedly.Dto
{
	using System.Text.Json.Serialization;

	/// <summary>The fields every transaction answer carries.</summary>
	public class TransactionBaseResponse
	{
		[JsonPropertyName("token")]
		public string Token { get; set; }

		[JsonPropertyName("transaction_type")]
		public string Type { get; set; }

		/// <summary>
		/// SpreedlyClient.Send sets this to false, and State to "failed", when an answer has no
		/// response object.
		/// </summary>
		[JsonPropertyName("succeeded")]
		public bool Succeeded { get; set; }

		[JsonPropertyName("state")]
		public string State { get; set; }

		[JsonPropertyName("message")]
		public string Message { get; set; }

		[JsonPropertyName("gateway_transaction_id")]
		public string GatewayTransactionId { get; set; }
	}

	/// <summary>One error of an answer the API refused.</summary>
	public class ErrorResponse
	{
		[JsonPropertyName("key")]
		public string Key { get; set; }

		[JsonPropertyName("message")]
		public string Message { get; set; }
	}
}
