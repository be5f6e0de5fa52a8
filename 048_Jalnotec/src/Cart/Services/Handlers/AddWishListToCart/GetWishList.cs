/*
 * Loads the wish list named by parameter.WishListId through the wish-list service and stores the
 * whole result on AddWishListToCartResult. AddWishListToCart (Order 600) later reads its products
 * and product collection from there. A failed load returns an error result and stops the chain.
 */
using Jalnotec.Cart.Services.Parameters;
using Jalnotec.Cart.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.WishLists.Services;
using Jalnotec.WishLists.Services.Parameters;

namespace Jalnotec.Cart.Services.Handlers.AddWishListToCart
{
    [DependencyName("GetWishList")]
    public sealed class GetWishList:
        HandlerBase<AddWishListToCartParameter, AddWishListToCartResult>
    {
        private IWishListService wishListService;

        public GetWishList(IWishListService wishListService)
        {
            this.wishListService = wishListService;
        }

        public override int Order
        {
            get
            {
                return 500;
            }
        }

        public override AddWishListToCartResult Execute(IUnitOfWork unitOfWork, AddWishListToCartParameter parameter, AddWishListToCartResult result)
        {
            // The result is stored before its code is checked, so even on failure the returned
            // result carries the wish-list result.
            result.GetWishListResult = wishListService.GetWishList(new GetWishListParameter()
            {
                WishListId = parameter.WishListId
            });
            if (result.GetWishListResult.ResultCode != ResultCode.Success)
            {
                return CreateErrorServiceResult(result, result.GetWishListResult.SubCode, result.GetWishListResult.Message);
            }

            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
