/*
 * Request whose Name, "retain", ends its endpoint URL as retain.json.
 */
namespace Jalnotec.PaymentGateway.Spreedly.Dto
{
	using System.Text.Json.Serialization;

	public class RetainRequest :RequestBase
	{
		[JsonIgnore]
		public override string Name => "retain";
	}
}
