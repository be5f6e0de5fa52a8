/*
 * Shared body for every transaction request. WhenWritingDefault leaves out any property still at
 * its default, so only values a caller set reach the JSON.
 */
namespace Jalnotec.PaymentGateway.Spreedly.Dto
{
	using System.Text.Json.Serialization;

	public class RequestBase : UrlPath
	{
		/// <summary>
		/// A value of 0m is a default, so a zero amount writes no amount key at all.
		/// </summary>
		[JsonPropertyName("amount")]
		[JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingDefault)]
		public decimal Amount { get; set; }

		[JsonPropertyName("currency_code")]
		[JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingDefault)]
		public string Currency { get; set; }

		[JsonPropertyName("order_id")]
		[JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingDefault)]
		public string OrderId { get; set; }

		[JsonPropertyName("description")]
		[JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingDefault)]
		public string Description { get; set; }

		/// <summary>
		/// Only true is written, because false is the default and gets omitted.
		/// </summary>
		[JsonPropertyName("retain_on_success")]
		[JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingDefault)]
		public bool RetainOnSuccess { get; set; }

		/// <summary>
		/// A null address is left out rather than sent as null.
		/// </summary>
		[JsonPropertyName("shipping_address")]
		[JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingDefault)]
		public Address ShippingAddress { get; set; }

		[JsonPropertyName("billing_address")]
		[JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingDefault)]
		public Address BillingAddress { get; set; }
	}
}
