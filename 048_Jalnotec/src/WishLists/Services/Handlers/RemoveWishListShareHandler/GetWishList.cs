/*
 * Runs at Order 500 in the share-removal chain. It loads the list by id and keeps its WishList
 * entity on the result. The next step reads the owner and shares from that entity. A failed lookup
 * ends the chain with the service's sub-code and message.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.WishLists.Services.Parameters;
using Jalnotec.WishLists.Services.Results;

namespace Jalnotec.WishLists.Services.Handlers.RemoveWishListShareHandler
{
  [DependencyName("GetWishList")]
  public sealed class GetWishList : HandlerBase<RemoveWishListShareParameter, RemoveWishListShareResult>
  {
    private IWishListService wishListService;

    public GetWishList(IWishListService wishListService) => this.wishListService = wishListService;

    public override int Order => 500;

    public override RemoveWishListShareResult Execute(IUnitOfWork unitOfWork, RemoveWishListShareParameter parameter, RemoveWishListShareResult result)
    {
      // Unlike the tag lookup, no options are set here, so the list is fetched with the service's
      // default settings.
      GetWishListResult wishList = this.wishListService.GetWishList(new GetWishListParameter()
      {
        WishListId = parameter.WishListId
      });
      if (wishList.ResultCode != ResultCode.Success)
        return this.CreateErrorServiceResult<RemoveWishListShareResult>(result, wishList.SubCode, wishList.Message);
      // Only the WishList entity is kept, not the whole lookup result.
      result.WishList = wishList.WishList;
      return this.NextHandler.Execute(unitOfWork, parameter, result);
    }
  }
}
