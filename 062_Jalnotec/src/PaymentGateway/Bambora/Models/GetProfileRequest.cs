/*
 * Wraps the id of the profile to fetch, fixed at construction.
 */
namespace Jalnotec.PaymentGateway.Bambora.Models
{
    public class GetProfileRequest
    {
        public GetProfileRequest(string profileId)
        {
            this.ProfileId = profileId;
        }

        public string ProfileId { get; }
    }
}
