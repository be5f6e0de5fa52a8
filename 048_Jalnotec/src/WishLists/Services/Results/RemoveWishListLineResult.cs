/*
 * Carries the outcome of removing one wish-list line: the line entity and the owning list's
 * result.
 */
using Jalnotec.Core.Services;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Extensions;

namespace Jalnotec.WishLists.Services.Results
{
    public class RemoveWishListLineResult : ResultBase
    {
        public GetWishListResult GetWishListResult { get; set; }

        public WishListProduct WishListLine { get; set; }
    }
}
