/*
 * Carries the outcome of updating a wish list: its result plus a product collection result.
 */
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Core.Services;
using Jalnotec.Data.Entities;

namespace Jalnotec.WishLists.Services.Results
{
    public class UpdateWishListResult : ResultBase
    {
        public GetWishListResult GetWishListResult { get; set; }

        public GetProductCollectionResult GetProductCollectionResult { get; set; }
    }
}
