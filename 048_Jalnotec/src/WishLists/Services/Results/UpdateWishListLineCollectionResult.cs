/*
 * Carries the outcome of updating a batch of wish-list lines, with paging data. The per-line
 * result collection starts empty, IncludeListLines starts false and the product collection result
 * starts null.
 */
using System.Collections.Generic;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Core.Services;
using Jalnotec.Data.Entities;

namespace Jalnotec.WishLists.Services.Results
{
    public class UpdateWishListLineCollectionResult : PagingResultBase
    {
        public GetWishListResult GetWishListResult { get; set; }

        public ICollection<UpdateWishListLineResult> UpdateWishListLineResultCollection { get; set; } = new List<UpdateWishListLineResult>();
        
        public GetProductCollectionResult GetProductCollectionResult { get; set; }

        public bool IncludeListLines { get; set; }
    }
}
