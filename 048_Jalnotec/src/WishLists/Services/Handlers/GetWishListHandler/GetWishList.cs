/*
 * Builds the full result for one wish list. It asks the wish list service for a collection
 * restricted to the requested list, requires exactly one match and takes that entry as the result,
 * then picks which lines to show and has the wish list pipeline turn them into line results. A
 * failure from the service or the pipeline, or a count other than one, ends the chain with an
 * error result; otherwise the next handler receives the populated result.
 */
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.DataAnnotation;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.WishLists.Services.Parameters;
using Jalnotec.WishLists.Services.Pipelines;
using Jalnotec.WishLists.Services.Pipelines.Parameters;
using Jalnotec.WishLists.Services.Results;

namespace Jalnotec.WishLists.Services.Handlers.GetWishListHandler
{
    [DependencyName(nameof(GetWishList))]
    public sealed class GetWishList : HandlerBase<GetWishListParameter, GetWishListResult>
    {
        private IWishListService _wishListService;
        private IWishListPipeline _wishListPipeline;

        public GetWishList(IWishListService wishListService, IWishListPipeline wishListPipeline)
        {
            this._wishListService = wishListService;
            this._wishListPipeline = wishListPipeline;
        }

        public override int Order => 500;

        public override GetWishListResult Execute(IUnitOfWork unitOfWork, GetWishListParameter parameter, GetWishListResult result)
        {
            var getWishListCollectionResult = this._wishListService.GetWishListCollection(new GetWishListCollectionParameter
            {
                WishListId = parameter.WishListId,
                WishListLineIds = parameter.WishListLineIds,
                IncludeWishListLines = !parameter.ExcludeListLines,
                GetStaticList = parameter.GetStaticList,
                GetHiddenProducts = parameter.GetHiddenProducts,
                GetFavorite = parameter.GetFavorite,
                GetWishListTags = parameter.GetWishListTags,
                GetHidden = parameter.GetHidden
            });
            if (getWishListCollectionResult.ResultCode != ResultCode.Success)
                return CreateErrorServiceResult(result, getWishListCollectionResult.SubCode, getWishListCollectionResult.Message);
            // Zero matches and several matches both report NotFound.
            if (getWishListCollectionResult.GetWishListResults.Count != 1)
                return CreateErrorServiceResult(result, SubCode.NotFound, MessageProvider.Current.Lists_List_NotFound);

            // The incoming result object is replaced, so anything set on it before this handler is
            // not carried forward.
            result = getWishListCollectionResult.GetWishListResults.First();
            if (parameter.ExcludeListLines)
                return NextHandler.Execute(unitOfWork, parameter, result);

            var wishListLines = result.WishListProducts;
            // GetAllLines keeps every line. Otherwise explicit WishListLineIds win, e.g. ids {3,
            // 7} keep just those two lines in their existing order. With no ids, the in-memory
            // list goes through the inherited paging helper.
            if (!parameter.GetAllLines)
            {
                if (parameter.WishListLineIds != null && parameter.WishListLineIds.Any())
                    wishListLines = result.WishListProducts.Where(o => parameter.WishListLineIds.Contains(o.Id)).ToList();
                else
                    wishListLines = ApplyPaging(unitOfWork, parameter, result, wishListLines.AsQueryable()).ToList();
            }

            // Only the chosen lines are converted, with the product data already on
            // result.GetProductCollectionResult passed along.
            var createGetWishListLineResultsResult = this._wishListPipeline.CreateGetWishListLineResults(new CreateGetWishListLineResultsParameter(wishListLines)
            {
                GetHiddenProducts = parameter.GetHiddenProducts,
                GetProductCollectionResult = result.GetProductCollectionResult
            });
            if (createGetWishListLineResultsResult.ResultCode != ResultCode.Success)
                return CreateErrorServiceResult(result, createGetWishListLineResultsResult.SubCode, createGetWishListLineResultsResult.Message);
            result.GetWishListLineResults = createGetWishListLineResultsResult.GetWishListLineResults;
            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
