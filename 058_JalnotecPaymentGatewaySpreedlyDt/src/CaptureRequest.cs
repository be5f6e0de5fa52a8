/*
 * Request whose Name, "capture", ends its endpoint URL as capture.json.
 */
namespace Jalnotec.PaymentGateway.Spreedly.Dto
{
	using System.Text.Json.Serialization;
	public class CaptureRequest : RequestBase
	{
		[JsonIgnore]
		public override string Name => "capture";
	}
}
