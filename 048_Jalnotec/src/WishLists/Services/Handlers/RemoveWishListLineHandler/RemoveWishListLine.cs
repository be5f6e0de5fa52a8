/*
 * Deletes the line loaded at Order 500 and stamps the list with the current user and time as its
 * last change. A caller who is not the list owner may delete only when the list allows edits;
 * otherwise Forbidden is returned. The delete is only staged here, and the step at Order 700 saves
 * it.
 */
using Jalnotec.Common.Providers;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.WishLists.Services.Parameters;
using Jalnotec.WishLists.Services.Results;
using System;

namespace Jalnotec.WishLists.Services.Handlers.RemoveWishListLineHandler
{
  [DependencyName("RemoveWishListLine")]
  public sealed class RemoveWishListLine : HandlerBase<RemoveWishListLineParameter, RemoveWishListLineResult>
  {
    public override int Order => 600;

    public override RemoveWishListLineResult Execute(IUnitOfWork unitOfWork, RemoveWishListLineParameter parameter, RemoveWishListLineResult result)
    {
      // The signed-in profile is used first, with the remembered profile as the fallback.
      Guid id = (SiteContext.Current.UserProfileDto ?? SiteContext.Current.RememberedUserProfileDto).Id;
      // The owner check applies only when the list disallows edits. For example, a shared list
      // with AllowEdit true lets any of its users remove a line.
      if (!result.GetWishListResult.WishList.AllowEdit)
      {
        if (result.GetWishListResult.WishList.UserProfileId != id)
          return this.CreateErrorServiceResult<RemoveWishListLineResult>(result, SubCode.Forbidden, MessageProvider.Current.Forbidden);
      }
      unitOfWork.GetRepository<Jalnotec.Data.Entities.WishListProduct>().Delete(result.WishListLine);
      // The modified stamp is set on the tracked list entity, so it is written by the same save as
      // the delete.
      result.GetWishListResult.WishList.ModifiedByUserProfileId = id;
      result.GetWishListResult.WishList.ModifiedOn = DateTimeProvider.Current.Now;
      return this.NextHandler.Execute(unitOfWork, parameter, result);
    }
  }
}
