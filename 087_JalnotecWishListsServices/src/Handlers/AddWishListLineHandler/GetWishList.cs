/*
 * Loads the wish list named by parameter.WishListId and stores it on the result for
 * AddWishListLine, which checks its edit rights and attaches new lines to it.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.WishLists.Services.Parameters;
using Jalnotec.WishLists.Services.Results;

namespace Jalnotec.WishLists.Services.Handlers.AddWishListLineHandler
{
  [DependencyName("GetWishList")]
  public sealed class GetWishList : HandlerBase<AddWishListLineParameter, AddWishListLineResult>
  {
    private IWishListService wishListService;

    public GetWishList(IWishListService wishListService) => this.wishListService = wishListService;

    public override int Order => 500;

    public override AddWishListLineResult Execute(
      IUnitOfWork unitOfWork,
      AddWishListLineParameter parameter,
      AddWishListLineResult result)
    {
      // Lines are excluded because AddWishListLine finds a matching line through the repository,
      // not through the loaded list.
      GetWishListResult wishList = this.wishListService.GetWishList(new GetWishListParameter()
      {
        WishListId = new System.Guid?(parameter.WishListId),
        ExcludeListLines = true
      });
      // On failure WishList stays unset and the chain stops with the service's sub code and
      // message.
      if (wishList.ResultCode != Jalnotec.Core.Services.ResultCode.Success)
        return this.CreateErrorServiceResult<AddWishListLineResult>(result, wishList.SubCode, wishList.Message);
      result.WishList = wishList.WishList;
      return this.NextHandler.Execute(unitOfWork, parameter, result);
    }
  }
}
