/*
 * Holds one address that SpreedlyClient copies from the payment into a gateway request's billing
 * and shipping fields. System.Text.Json writes each property under the name in its attribute, so
 * PhoneNumber becomes phone_number.
 */
namespace Jalnotec.PaymentGateway.Spreedly.Dto
{
	using System.Text.Json.Serialization;

	/// <summary>A billing or shipping address, in the API's JSON names.</summary>
	public class Address
	{
		[JsonPropertyName("name")]
		public string Name { get; set; }

		[JsonPropertyName("address1")]
		public string Address1 { get; set; }

		[JsonPropertyName("address2")]
		public string Address2 { get; set; }

		[JsonPropertyName("city")]
		public string City { get; set; }

		[JsonPropertyName("state")]
		public string State { get; set; }

		[JsonPropertyName("zip")]
		public string Zip { get; set; }

		[JsonPropertyName("country")]
		public string Country { get; set; }

		[JsonPropertyName("phone_number")]
		public string PhoneNumber { get; set; }
	}
}
