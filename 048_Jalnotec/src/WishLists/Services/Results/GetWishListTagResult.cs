/*
 * Wraps one user-profile wish-list tag entity as a service result.
 */
using Jalnotec.Core.Services;
using Jalnotec.Data.Entities;

namespace Jalnotec.WishLists.Services.Results
{
    public class GetWishListTagResult : ResultBase
    {
        public UserProfileWishListTag UserProfileWishListTag { get; set; }
    }
}
