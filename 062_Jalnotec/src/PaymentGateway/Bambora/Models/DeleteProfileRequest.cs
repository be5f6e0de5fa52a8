/*
 * Wraps the id of the profile to delete, set once and read-only.
 */
namespace Jalnotec.PaymentGateway.Bambora.Models
{
    public class DeleteProfileRequest
    {
        public DeleteProfileRequest(string profileId)
        {
            this.ProfileId = profileId;
        }

        public string ProfileId { get; }
    }
}
