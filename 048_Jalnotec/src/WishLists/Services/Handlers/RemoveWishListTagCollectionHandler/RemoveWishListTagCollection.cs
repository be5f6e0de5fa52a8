/*
 * Deletes the current user's tags on a list whose ids appear in the request. A tag is matched on
 * list id, user id and tag id together, so an id that belongs to another user or list is skipped
 * silently. With no user, Forbidden is returned. With a null or empty id list, nothing is deleted.
 */
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Entities.Dtos;
using Jalnotec.Data.Extensions;
using Jalnotec.WishLists.Services.Parameters;
using Jalnotec.WishLists.Services.Results;
using System.Linq;

namespace Jalnotec.WishLists.Services.Handlers.RemoveWishListTagCollectionHandler
{
  [DependencyName("RemoveWishListTagCollection")]
  public sealed class RemoveWishListTagCollection : HandlerBase<RemoveWishListTagCollectionParameter, RemoveWishListTagCollectionResult>
  {
    public override int Order => 600;

    public override RemoveWishListTagCollectionResult Execute(IUnitOfWork unitOfWork, RemoveWishListTagCollectionParameter parameter, RemoveWishListTagCollectionResult result)
    {
      // The signed-in profile is used first, then the remembered profile.
      UserProfileDto userProfileDto = SiteContext.Current.UserProfileDto ?? SiteContext.Current.RememberedUserProfileDto;
      if (userProfileDto == null)
        return this.CreateErrorServiceResult<RemoveWishListTagCollectionResult>(result, SubCode.Forbidden, MessageProvider.Current.Forbidden);
      // A null or empty id list is not an error, and the chain continues unchanged.
      if (parameter.WishListTagIds != null && parameter.WishListTagIds.Count > 0)
      {
        IRepository<UserProfileWishListTag> repository = unitOfWork.GetRepository<UserProfileWishListTag>();
        // ToArray reads all matches before any delete, so the loop never changes the query it is
        // reading. Example: for ids {A, B, C} where C belongs to another user, only A and B are
        // deleted.
        foreach (UserProfileWishListTag wishListTag in repository.GetTable().Where(o => o.WishListId == parameter.WishListId && o.UserProfileId == userProfileDto.Id).WhereContains<UserProfileWishListTag, System.Guid>(o => o.Id, parameter.WishListTagIds).ToArray())
          repository.Delete(wishListTag);
      }
      return this.NextHandler.Execute(unitOfWork, parameter, result);
    }
  }
}
