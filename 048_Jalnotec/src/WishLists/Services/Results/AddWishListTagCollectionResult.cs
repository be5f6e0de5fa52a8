/*
 * Carries the outcome of tagging a wish list; the tag-result list starts empty, so handlers can
 * append without a null check.
 */
using System.Collections.Generic;
using Jalnotec.Core.Services;
using Jalnotec.Data.Entities;

namespace Jalnotec.WishLists.Services.Results
{
    public class AddWishListTagCollectionResult : PagingResultBase
    {
        public GetWishListResult GetWishListResult { get; set; }

        public IList<GetWishListTagResult> GetWishListTagResults { get; set; } = new List<GetWishListTagResult>();
    }
}
