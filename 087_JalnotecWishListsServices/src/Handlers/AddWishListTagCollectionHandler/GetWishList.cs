/*
 * Loads the wish list named by parameter.WishListId without its lines and stores the whole service
 * result on the tag-collection result.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.WishLists.Services.Parameters;
using Jalnotec.WishLists.Services.Results;

namespace Jalnotec.WishLists.Services.Handlers.AddWishListTagCollectionHandler
{
  [DependencyName("GetWishList")]
  public sealed class GetWishList : HandlerBase<AddWishListTagCollectionParameter, AddWishListTagCollectionResult>
  {
    private IWishListService wishListService;

    public GetWishList(IWishListService wishListService) => this.wishListService = wishListService;

    /// <summary>
    /// Order 500 is below the 600 of AddWishListTagCollection, so a failed lookup here stops the
    /// chain before any tags are written.
    /// </summary>
    public override int Order => 500;

    public override AddWishListTagCollectionResult Execute(
      IUnitOfWork unitOfWork,
      AddWishListTagCollectionParameter parameter,
      AddWishListTagCollectionResult result)
    {
      GetWishListResult wishList = this.wishListService.GetWishList(new GetWishListParameter()
      {
        WishListId = new System.Guid?(parameter.WishListId),
        ExcludeListLines = true
      });
      if (wishList.ResultCode != Jalnotec.Core.Services.ResultCode.Success)
        return this.CreateErrorServiceResult<AddWishListTagCollectionResult>(result, wishList.SubCode, wishList.Message);
      // The full GetWishListResult is kept, not just the entity as in the other GetWishList
      // handlers.
      result.GetWishListResult = wishList;
      return this.NextHandler.Execute(unitOfWork, parameter, result);
    }
  }
}
