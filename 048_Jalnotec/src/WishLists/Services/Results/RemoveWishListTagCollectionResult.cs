/*
 * Carries the owning wish list's result after tags are removed.
 */
using Jalnotec.Core.Services;

namespace Jalnotec.WishLists.Services.Results
{
    public class RemoveWishListTagCollectionResult : ResultBase
    {
        public GetWishListResult GetWishListResult { get; set; }
    }
}
