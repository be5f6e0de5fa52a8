/*
 * Handler in the send-a-copy chain that loads the wish list named by the parameter's WishListId
 * through IWishListService. On a non-success code it stops the chain and returns an error result
 * carrying the service's sub-code and message. On success it stores the loaded list on the shared
 * result and passes control to NextHandler, so handlers after it can read
 * result.GetWishListResult.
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
        private readonly IWishListService wishListService;

        public GetWishList(IWishListService wishListService)
        {
            this.wishListService = wishListService;
        }

        public override int Order => 500;

        public override UpdateWishListSendACopyResult Execute(IUnitOfWork unitOfWork, UpdateWishListSendACopyParameter parameter, UpdateWishListSendACopyResult result)
        {
            // Only WishListId is set, so every other GetWishListParameter option keeps its default
            // value.
            var getWishListResult = this.wishListService.GetWishList(new GetWishListParameter { WishListId = parameter.WishListId });

            if (getWishListResult.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult(result, getWishListResult.SubCode, getWishListResult.Message);
            }

            result.GetWishListResult = getWishListResult;

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
