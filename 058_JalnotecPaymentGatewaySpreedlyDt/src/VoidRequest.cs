/*
 * Request whose Name, "void", ends its endpoint URL as void.json.
 */
namespace Jalnotec.PaymentGateway.Spreedly.Dto
{
	using System.Text.Json.Serialization;
	public class VoidRequest : RequestBase
	{
		[JsonIgnore]
		public override string Name => "void";
	}
}
