/*
 * Carries what the pipeline that builds wish-list line results produces: a line list that starts
 * empty and a product collection result beside it.
 */
using System.Collections.Generic;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Core.Plugins.Pipelines;

namespace Jalnotec.WishLists.Services.Pipelines.Results
{
    public class CreateGetWishListLineResultsResult : PipeResultBase
    {
        public IList<Services.Results.GetWishListLineResult> GetWishListLineResults { get; set; } = new List<Services.Results.GetWishListLineResult>();
        
        public GetProductCollectionResult GetProductCollectionResult { get; set; }
    }
}
