/*
 * Carries the outcome of sending a wish-list copy: a list result and the copied entity.
 */
using Jalnotec.Core.Services;
using Jalnotec.Data.Entities;

namespace Jalnotec.WishLists.Services.Results
{
    public class UpdateWishListSendACopyResult : ResultBase
    {
        public GetWishListResult GetWishListResult { get; set; }

        public WishList CopiedWishList { get; set; }
    }
}
