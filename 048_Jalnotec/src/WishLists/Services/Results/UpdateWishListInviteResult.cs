/*
 * Carries the target wish list's id and its result after an invite update.
 */
using System;
using Jalnotec.Core.Services;

namespace Jalnotec.WishLists.Services.Results
{
    public class UpdateWishListInviteResult : ResultBase
    {
        public Guid WishListId { get; set; }

        public GetWishListResult GetWishListResult { get; set; }
    }
}
