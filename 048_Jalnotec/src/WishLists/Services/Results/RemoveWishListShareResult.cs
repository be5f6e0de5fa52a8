/*
 * Carries the wish-list entity whose share was removed.
 */
using Jalnotec.Core.Services;
using Jalnotec.Data.Entities;

namespace Jalnotec.WishLists.Services.Results
{
    public class RemoveWishListShareResult : ResultBase
    {
        public WishList WishList { get; set; }
    }
}
