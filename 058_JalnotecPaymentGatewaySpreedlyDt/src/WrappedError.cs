/*
 * Error body whose top-level errors array fills Errors with ErrorResponse entries.
 */
namespace Jalnotec.PaymentGateway.Spreedly.Dto
{
	using System.Collections.Generic;
	using System.Text.Json.Serialization;

	public class WrappedError
	{
		[JsonPropertyName("errors")]
		public List<ErrorResponse> Errors { get; set; }
	}
}
