/*
 * Carries only the id of the profile to look up.
 */
namespace Jalnotec.PaymentGateway.Bambora.Models
{
	public class GetProfileRequest
	{
		public string ProfileId { get; }

		public GetProfileRequest(string profileId)
		{
			this.ProfileId = profileId;
		}
	}
}
