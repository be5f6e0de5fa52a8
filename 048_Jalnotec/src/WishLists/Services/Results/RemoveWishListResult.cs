/*
 * Carries the wish-list entity affected by a remove operation.
 */
using Jalnotec.Core.Services;
using Jalnotec.Data.Entities;

namespace Jalnotec.WishLists.Services.Results
{
    public class RemoveWishListResult : ResultBase
    {
        public WishList WishList { get; set; }
    }
}
