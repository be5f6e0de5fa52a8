/*
 * Runs at Order 500 in the line-removal chain, ahead of the steps at 600 and 700. It looks up the
 * requested line and its list through the wish list service and copies both onto the shared result
 * for the later steps. If the lookup fails, its sub-code and message are returned and no later
 * handler runs.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.WishLists.Services.Parameters;
using Jalnotec.WishLists.Services.Results;

namespace Jalnotec.WishLists.Services.Handlers.RemoveWishListLineHandler
{
  [DependencyName("GetWishListLine")]
  public sealed class GetWishListLine : HandlerBase<RemoveWishListLineParameter, RemoveWishListLineResult>
  {
    private IWishListService wishListService;

    public GetWishListLine(IWishListService wishListService) => this.wishListService = wishListService;

    public override int Order => 500;

    public override RemoveWishListLineResult Execute(IUnitOfWork unitOfWork, RemoveWishListLineParameter parameter, RemoveWishListLineResult result)
    {
      // The line is looked up by both list id and line id, so a line id from another list does not
      // match this list. Hidden products are requested so such a line can still be found.
      GetWishListLineResult wishListLine = this.wishListService.GetWishListLine(new GetWishListLineParameter(parameter.WishListId, parameter.WishListLineId)
      {
        GetHiddenProducts = true,
        ExcludeListLines = true
      });
      if (wishListLine.ResultCode != ResultCode.Success)
        return this.CreateErrorServiceResult<RemoveWishListLineResult>(result, wishListLine.SubCode, wishListLine.Message);
      // The removal step at Order 600 reads the list's AllowEdit and owner from this value.
      result.GetWishListResult = wishListLine.GetWishListResult;
      result.WishListLine = wishListLine.WishListLine;
      return this.NextHandler.Execute(unitOfWork, parameter, result);
    }
  }
}
