/*
 * Runs at Order 500 in the tag-removal chain. It loads the list without its lines and stores the
 * full lookup result for the later steps. If the lookup fails, the chain stops with the service's
 * sub-code and message.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.WishLists.Services.Parameters;
using Jalnotec.WishLists.Services.Results;

namespace Jalnotec.WishLists.Services.Handlers.RemoveWishListTagCollectionHandler
{
  [DependencyName("GetWishList")]
  public sealed class GetWishList : HandlerBase<RemoveWishListTagCollectionParameter, RemoveWishListTagCollectionResult>
  {
    private IWishListService wishListService;

    public GetWishList(IWishListService wishListService) => this.wishListService = wishListService;

    public override int Order => 500;

    public override RemoveWishListTagCollectionResult Execute(IUnitOfWork unitOfWork, RemoveWishListTagCollectionParameter parameter, RemoveWishListTagCollectionResult result)
    {
      // Lines are excluded because the tag removal step uses no line data.
      GetWishListResult wishList = this.wishListService.GetWishList(new GetWishListParameter()
      {
        WishListId = parameter.WishListId,
        ExcludeListLines = true
      });
      if (wishList.ResultCode != ResultCode.Success)
        return this.CreateErrorServiceResult<RemoveWishListTagCollectionResult>(result, wishList.SubCode, wishList.Message);
      // Unlike the share handler, this keeps the whole lookup result rather than just the entity.
      result.GetWishListResult = wishList;
      return this.NextHandler.Execute(unitOfWork, parameter, result);
    }
  }
}
