/*
 * Loads the target wish list by parameter.WishListId and puts the entity and its id on the result
 * for the add-lines-collection handlers.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.WishLists.Services.Parameters;
using Jalnotec.WishLists.Services.Results;

namespace Jalnotec.WishLists.Services.Handlers.AddWishListLineCollectionHandler
{
    [DependencyName("GetWishList")]
    public sealed class GetWishList : HandlerBase<AddWishListLineCollectionParameter, AddWishListLineCollectionResult>
    {
        private IWishListService wishListService;

        public GetWishList(IWishListService wishListService) => this.wishListService = wishListService;

        /// <summary>
        /// Order 500 is the lowest among the add-lines-collection handlers here, next to 550 and
        /// 600.
        /// </summary>
        public override int Order => 500;

        public override AddWishListLineCollectionResult Execute(
          IUnitOfWork unitOfWork,
          AddWishListLineCollectionParameter parameter,
          AddWishListLineCollectionResult result)
        {
            // ExcludeListLines is not set here, unlike in the single-line and tag handlers, so the
            // parameter's default value for it applies.
            GetWishListResult wishList = this.wishListService.GetWishList(new GetWishListParameter()
            {
                WishListId = new System.Guid?(parameter.WishListId)
            });
            // On failure WishList and Id stay unset and the chain stops.
            if (wishList.ResultCode != Jalnotec.Core.Services.ResultCode.Success)
                return this.CreateErrorServiceResult<AddWishListLineCollectionResult>(result, wishList.SubCode, wishList.Message);
            result.WishList = wishList.WishList;
            result.Id = ((Jalnotec.Data.Entities.EntityBase)wishList.WishList).Id;
            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
