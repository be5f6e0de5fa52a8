/*
 * Request whose Name, "verify", ends its endpoint URL as verify.json.
 */
namespace Jalnotec.PaymentGateway.Spreedly.Dto
{
	using System.Text.Json.Serialization;

	public class VerifyRequest : RequestBase
	{
		[JsonIgnore]
		public override string Name => "verify";
	}
}
