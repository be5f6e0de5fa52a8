/*
 * Refunds are sent under the name "credit", so the URL ends in credit.json.
 */
namespace Jalnotec.PaymentGateway.Spreedly.Dto
{
	using System.Text.Json.Serialization;
	public class RefundRequest : RequestBase
	{
		[JsonIgnore]
		public override string Name => "credit";
	}
}
