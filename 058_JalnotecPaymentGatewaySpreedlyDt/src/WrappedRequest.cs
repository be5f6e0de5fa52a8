/*
 * Serializes any request nested under a top-level transaction key.
 */
namespace Jalnotec.PaymentGateway.Spreedly.Dto
{
	using System.Text.Json.Serialization;

	public class WrappedRequest<T>
	{
		[JsonPropertyName("transaction")]
		public T Request { get; set; }
	}
}
