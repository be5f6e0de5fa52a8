/*
 * Loads the wish list named in a send-a-copy request and stores it on the result, so the handlers
 * after it in the chain can use it. It asks the wish list service for the list by its id. If that
 * call does not succeed, the chain stops with an error result that carries the call's sub code and
 * message. If it succeeds, the result is handed on to the next handler.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.WishLists.Services.Parameters;
using Jalnotec.WishLists.Services.Results;

namespace Jalnotec.WishLists.Services.Handlers.UpdateWishListSendACopyHandler
{
    [DependencyName("GetWishList")]
    public sealed class GetWishList : HandlerBase<UpdateWishListSendACopyParameter, UpdateWishListSendACopyResult>
    {
        private IWishListService wishListService;

        public GetWishList(IWishListService wishListService) => this.wishListService = wishListService;

        /// <summary>
        /// Sort key that places this step among the other handlers of the chain.
        /// </summary>
        public override int Order => 500;

        public override UpdateWishListSendACopyResult Execute(IUnitOfWork unitOfWork, UpdateWishListSendACopyParameter parameter, UpdateWishListSendACopyResult result)
        {
            // Only WishListId is set, so every other option of GetWishListParameter keeps its
            // default.
            GetWishListResult getWishListResult = this.wishListService.GetWishList(new GetWishListParameter() { WishListId = parameter.WishListId });
            if (getWishListResult.ResultCode != ResultCode.Success)
                return this.CreateErrorServiceResult<UpdateWishListSendACopyResult>(result, getWishListResult.SubCode, getWishListResult.Message);
            result.GetWishListResult = getWishListResult;
            // The loaded list is stored on the result before control passes on, so it is already
            // set when the next handler runs.
            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
