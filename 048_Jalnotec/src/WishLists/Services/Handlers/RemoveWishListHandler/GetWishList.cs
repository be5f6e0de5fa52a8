/*
 * Loads the wish list to be removed through the wish list service and puts the entity on the
 * result for the RemoveWishList handler (Order 600), which checks ownership and deletes it. Only
 * the list id is sent, with no line filter or hidden-product flag. A failed lookup stops the chain
 * with the service's sub code and message, so the delete step is never reached for a list that
 * could not be loaded.
 */
namespace Jalnotec.WishLists.Services.Handlers.RemoveWishListHandler
{
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.WishLists.Services.Parameters;
    using Jalnotec.WishLists.Services.Results;

    [DependencyName(nameof(GetWishList))]
    public sealed class GetWishList : HandlerBase<RemoveWishListParameter, RemoveWishListResult>
    {
        private readonly IWishListService wishListService;

        public GetWishList(IWishListService wishListService)
        {
            this.wishListService = wishListService;
        }

        public override int Order =>
            500;

        public override RemoveWishListResult Execute(IUnitOfWork unitOfWork, RemoveWishListParameter parameter, RemoveWishListResult result)
        {
            var getWishListResult = this.wishListService.GetWishList(new GetWishListParameter { WishListId = parameter.WishListId });
            if (getWishListResult.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult(result, getWishListResult.SubCode, getWishListResult.Message);
            }

            result.WishList = getWishListResult.WishList;

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
