/*
 * Declares the contract for a Bambora payment client: card sales, authorizations, modifications of
 * earlier transactions, a per-website settings override, and creating, deleting and fetching
 * stored profiles, each taking a request model and returning a response model.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.PaymentGateway;
using Jalnotec.PaymentGateway.Bambora.Models;

namespace Jalnotec.PaymentGateway.Bambora
{
    public interface IBamboraClient : IDependency
    {
        /// <summary>
        /// These three transaction calls each pair their request with a TransactionType and share
        /// one Response type, while the profile calls below have their own response types.
        /// </summary>
        Response Sale(PaymentRequest paymentRequest, TransactionType transactionType);
        Response Authorization(AuthorizationRequest authorizationRequest, TransactionType transactionType);
        Response Modify(ModificationRequest modificationRequest, TransactionType transactionType);
        void OverrideWebsiteSettings(System.Guid websiteId);
        CreateProfileResponse CreateProfile(CreateProfileRequest createProfileRequest);
        DeleteProfileResponse DeleteProfile(DeleteProfileRequest deleteProfileRequest);
        GetProfileResponse GetProfile(GetProfileRequest getProfileRequest);
    }
}
