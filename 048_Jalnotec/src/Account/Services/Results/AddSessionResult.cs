/*
 * Session result after sign-in: the user profile, the session view, and whether the cart holds a
 * restricted product.
 */
namespace Jalnotec.Account.Services.Results
{
    using Jalnotec.Core.Services;
    using Jalnotec.Data.Entities;

    public class AddSessionResult : ResultBase
    {
        public UserProfile UserProfile { get; set; }

        public GetSessionResult GetSessionResult { get; set; }

        public bool IsRestrictedProductExistInCart { get; set; }
    }
}
