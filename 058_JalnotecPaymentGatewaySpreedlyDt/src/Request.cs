/*
 * Auxiliary payload shapes: lists of key-value fields, and a 3-D Secure challenge indicator
 * serialized as three_ds_requestor_challenge_ind.
 */
namespace Jalnotec.PaymentGateway.Spreedly.Dto
{
	using System.Collections.Generic;
	using System.Text.Json.Serialization;

	public class GatewaySpecifics
	{
		public List<KeyValuePair<string, string>> Fields { get; set; }
	}

	public class ScaAuthParameters
	{
		[JsonPropertyName("three_ds_requestor_challenge_ind")]
		public string ThreeDsRequestorChallengeInd { get; set; }
	}

	public class TransActionMetaData
	{
		public List<KeyValuePair<string, string>> Fields { get; set; }
	}
}
