/*
 * Payment method record read from snake_case JSON, for example the payment_method in a
 * StoreResponse. JsonPropertyName maps each key to its property.
 */
namespace Jalnotec.PaymentGateway.Spreedly.Dto
{
	using System;
	using System.Text.Json.Serialization;
	public class PaymentMethod
	{
		[JsonPropertyName("token")]
		public string Token { get; set; }

		/// <summary>
		/// System.Text.Json reads ISO 8601 text here, and other date formats make deserialization
		/// fail.
		/// </summary>
		[JsonPropertyName("created_at")]
		public DateTime CreatedAt { get; set; }

		[JsonPropertyName("updated_at")]
		public DateTime UpdatedAt { get; set; }

		[JsonPropertyName("gateway_type")]
		public string GatewayType { get; set; }

		[JsonPropertyName("storage_state")]
		public string StorageState { get; set; }

		[JsonPropertyName("third_party_token")]
		public string ThirdPartyToken { get; set; }

		[JsonPropertyName("payment_method_type")]
		public string PaymentMethodType { get; set; }
	}
}
