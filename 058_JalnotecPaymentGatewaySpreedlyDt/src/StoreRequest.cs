/*
 * Request whose Name, "store", ends its endpoint URL as store.json.
 */
namespace Jalnotec.PaymentGateway.Spreedly.Dto
{
	using System.Text.Json.Serialization;

	public class StoreRequest: RequestBase
	{
		[JsonIgnore]
		public override string Name => "store";

	}
}
