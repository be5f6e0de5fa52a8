/*
 * Reads a reply's top-level transaction object into the given response type.
 */
namespace Jalnotec.PaymentGateway.Spreedly.Dto
{
	using System.Text.Json.Serialization;

	public class WrappedResponse <T> where T : TransactionBaseResponse
	{
		[JsonPropertyName("transaction")]
		public T Response { get; set; }
	} 
}
