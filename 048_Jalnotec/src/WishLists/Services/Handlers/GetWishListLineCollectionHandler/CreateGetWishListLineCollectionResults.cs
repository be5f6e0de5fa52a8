/*
 * Fills a wish-list-line-collection result by passing the already-built product query to the wish
 * list pipeline, which turns each line into a line result. It copies the requested sort and list
 * id onto the result. It then asks the pipeline for hidden products and replacement products but
 * not the top-three subset, and forwards any changed shared-list quantities. A failing pipeline
 * result ends the chain with its sub code and message; otherwise the line results are stored and
 * the next handler runs.
 */
namespace Jalnotec.WishLists.Services.Handlers.GetWishListLineCollectionHandler
{
    using System.Linq;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.WishLists.Services.Parameters;
    using Jalnotec.WishLists.Services.Pipelines;
    using Jalnotec.WishLists.Services.Pipelines.Parameters;
    using Jalnotec.WishLists.Services.Results;

    [DependencyName(nameof(CreateGetWishListLineCollectionResults))]
    public sealed class CreateGetWishListLineCollectionResults : HandlerBase<GetWishListLineCollectionParameter, GetWishListLineCollectionResult>
    {
        private readonly IWishListPipeline wishListPipeline;

        public CreateGetWishListLineCollectionResults(IWishListPipeline wishListPipeline)
        {
            this.wishListPipeline = wishListPipeline;
        }

        /// <summary>
        /// Order 1100 is well above the 500 of ValidateContext in the same handler set.
        /// </summary>
        public override int Order =>
            1100;

        public override GetWishListLineCollectionResult Execute(IUnitOfWork unitOfWork, GetWishListLineCollectionParameter parameter, GetWishListLineCollectionResult result)
        {
            result.Sort = parameter.Sort;
            result.WishListId = parameter.WishListId;
            // ToList runs result.WishListProductQuery at this point, so a handler before this one
            // must already have set it; the query is materialized once and then handed to the
            // pipeline as a plain list.
            var getWishListLineResults = this.wishListPipeline.CreateGetWishListLineResults(new CreateGetWishListLineResultsParameter(result.WishListProductQuery.ToList())
            {
                GetHiddenProducts = true,
                Top3Products = false,
                ChangedSharedListLinesQuantities = parameter.ChangedSharedListLinesQuantities,
                GetReplacementProduct = true,
            });

            if (getWishListLineResults.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult(result, getWishListLineResults.SubCode, getWishListLineResults.Message);
            }

            result.GetWishListLineResults = getWishListLineResults.GetWishListLineResults;

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
