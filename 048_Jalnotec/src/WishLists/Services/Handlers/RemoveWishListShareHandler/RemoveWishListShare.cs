/*
 * Removes one share of a list. With no share id, callers remove their own share, which takes a
 * list shared with them off their account. With a share id, only the list owner may remove that
 * share. If no share matches, nothing is deleted and the chain still continues without an error.
 */
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;
using Jalnotec.WishLists.Services.Parameters;
using Jalnotec.WishLists.Services.Results;
using System.Linq;

namespace Jalnotec.WishLists.Services.Handlers.RemoveWishListShareHandler
{
  [DependencyName("RemoveWishListShare")]
  public sealed class RemoveWishListShare : HandlerBase<RemoveWishListShareParameter, RemoveWishListShareResult>
  {
    public override int Order => 600;

    public override RemoveWishListShareResult Execute(IUnitOfWork unitOfWork, RemoveWishListShareParameter parameter, RemoveWishListShareResult result)
    {
      WishListShare wishListShare;
      // Example: a non-owner who passes a share id gets Forbidden. A non-owner who passes none
      // passes this check. This uses UserProfileDto with no remembered-profile fallback.
      if (!(result.WishList.UserProfileId == SiteContext.Current.UserProfileDto.Id) && parameter.WishListShareId.HasValue)
        return this.CreateErrorServiceResult<RemoveWishListShareResult>(result, SubCode.Forbidden, MessageProvider.Current.Forbidden);
      wishListShare = !parameter.WishListShareId.HasValue ? result.WishList.WishListShares.FirstOrDefault(o => o.UserProfileId == SiteContext.Current.UserProfileDto.Id) : result.WishList.WishListShares.FirstOrDefault(o => o.Id == parameter.WishListShareId);
      // The delete is only staged on the unit of work.
      if (wishListShare != null)
        unitOfWork.GetRepository<WishListShare>().Delete(wishListShare);
      return this.NextHandler.Execute(unitOfWork, parameter, result);
    }
  }
}
