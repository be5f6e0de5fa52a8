/*
 * Carries the wish list's result after its schedule is updated.
 */
using Jalnotec.Core.Services;

namespace Jalnotec.WishLists.Services.Results
{
    public class UpdateWishListScheduleResult : ResultBase
    {
        public GetWishListResult GetWishListResult { get; set; }
    }
}
