/*
 * Carries only the id of the profile to delete and has no data contract attributes.
 */
namespace Jalnotec.PaymentGateway.Bambora.Models
{
	public class DeleteProfileRequest
    {
        public string ProfileId { get; }

        public DeleteProfileRequest(string profileId)
        {
            ProfileId = profileId;
        }
    }
}
