/*
 * Request whose Name, "purchase", ends its endpoint URL as purchase.json.
 */
namespace Jalnotec.PaymentGateway.Spreedly.Dto
{
	using System.Text.Json.Serialization;

	public class PurchaseRequest :RequestBase
	{
		[JsonIgnore]
		public override string Name => "purchase";
	}
}
