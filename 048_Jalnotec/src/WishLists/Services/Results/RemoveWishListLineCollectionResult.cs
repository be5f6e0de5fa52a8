/*
 * Carries the outcome of removing several wish-list lines: the affected line entities and the
 * owning list's result.
 */
using System.Collections.Generic;
using Jalnotec.Core.Services;
using Jalnotec.Data.Entities;

namespace Jalnotec.WishLists.Services.Results
{
    public class RemoveWishListLineCollectionResult : ResultBase
    {
        public GetWishListResult GetWishListResult { get; set; }

        public ICollection<WishListProduct> WishListLines { get; set; }
    }
}
