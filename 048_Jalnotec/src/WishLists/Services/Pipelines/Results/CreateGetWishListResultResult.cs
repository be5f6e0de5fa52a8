/*
 * Holds the wish-list result a pipeline run produces; null until set.
 */
using Jalnotec.Core.Plugins.Pipelines;

namespace Jalnotec.WishLists.Services.Pipelines.Results
{
    public class CreateGetWishListResultResult : PipeResultBase
    {
        public Services.Results.GetWishListResult GetWishListResult { get; set; }
    }
}
