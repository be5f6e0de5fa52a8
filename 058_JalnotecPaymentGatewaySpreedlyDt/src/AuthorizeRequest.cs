/*
 * Request whose Name, "authorize", becomes the last segment of its endpoint URL.
 */
namespace Jalnotec.PaymentGateway.Spreedly.Dto
{
	using System.Text.Json.Serialization;

	public class AuthorizeRequest : RequestBase
	{
		[JsonIgnore]
		public override string Name => "authorize";
	}
}
