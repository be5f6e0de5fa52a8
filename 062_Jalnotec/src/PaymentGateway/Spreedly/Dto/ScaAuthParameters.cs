/*
 * Carries the 3-D Secure requestor challenge indicator, serialized under a snake_case JSON name.
 */
using System.Text.Json.Serialization;

namespace Jalnotec.PaymentGateway.Spreedly.Dto
{
	public class ScaAuthParameters
	{
		[JsonPropertyName("three_ds_requestor_challenge_ind")]
		public string ThreeDsRequestorChallengeInd { set; get; }
	}
}
