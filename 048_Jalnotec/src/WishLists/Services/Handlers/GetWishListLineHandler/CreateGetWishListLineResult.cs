/*
 * Builds the result for a single wish list line from the wish list that GetWishList (Order 500)
 * has already placed on the result. It looks up the line by id and reports NotFound if it is
 * absent. Otherwise it runs the pipeline on a one-item list, with replacement products enabled and
 * the caller's hidden-product and product-collection settings. When the pipeline yields a line
 * result, that object replaces the incoming result, and the rest of the chain works on it.
 */
namespace Jalnotec.WishLists.Services.Handlers.GetWishListLineHandler
{
    using System.Collections.Generic;
    using System.Linq;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Providers;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.WishLists.Services.Parameters;
    using Jalnotec.WishLists.Services.Pipelines;
    using Jalnotec.WishLists.Services.Pipelines.Parameters;
    using Jalnotec.WishLists.Services.Results;

    [DependencyName(nameof(CreateGetWishListLineResult))]
    public sealed class CreateGetWishListLineResult : HandlerBase<GetWishListLineParameter, GetWishListLineResult>
    {
        private readonly IWishListPipeline wishListPipeline;

        public CreateGetWishListLineResult(IWishListPipeline wishListPipeline)
        {
            this.wishListPipeline = wishListPipeline;
        }

        public override int Order =>
            600;

        public override GetWishListLineResult Execute(IUnitOfWork unitOfWork, GetWishListLineParameter parameter, GetWishListLineResult result)
        {
            // Only the lines loaded with the list are searched. When GetWishList loads the list
            // itself, it requests just this line id, so an id from another list gives NotFound
            // here.
            var wishListLine = result.GetWishListResult.WishList.WishListProducts.FirstOrDefault(o => o.Id == parameter.WishListLineId);
            if (wishListLine == null)
            {
                return this.CreateErrorServiceResult(result, SubCode.NotFound, MessageProvider.Current.Lists_Line_NotFound);
            }

            var getWishListLineResults = this.wishListPipeline.CreateGetWishListLineResults(new CreateGetWishListLineResultsParameter(new List<Data.Entities.WishListProduct> { wishListLine })
            {
                GetHiddenProducts = parameter.GetHiddenProducts,
                GetProductCollectionResult = parameter.GetProductCollectionResult,
                GetReplacementProduct = true,
            });
            if (getWishListLineResults.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult(result, getWishListLineResults.SubCode, getWishListLineResults.Message);
            }

            var firstResult = getWishListLineResults.GetWishListLineResults.FirstOrDefault();
            // An empty pipeline result does not fail: the chain continues with the incoming
            // result, which holds only GetWishListResult.
            if (firstResult == null)
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            // The swap on the next line drops the old result, so the loaded wish list is carried
            // over first, or the new result would lose it.
            firstResult.GetWishListResult = result.GetWishListResult;
            result = firstResult;

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
