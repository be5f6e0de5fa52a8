/*
 * Deletes the selected wish list lines and stamps the list as modified by the current user at the
 * current time. The check lets the change through when the list allows editing or the current user
 * owns it, so only a non-editable list owned by someone else is Forbidden. The lines come from
 * GetWishList (Order 500), and ReorderWishListLines (Order 700) later renumbers what remains.
 */
namespace Jalnotec.WishLists.Services.Handlers.RemoveWishListLineCollectionHandler
{
    using Jalnotec.Common.Providers;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Providers;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Data.Entities;
    using Jalnotec.WishLists.Services.Parameters;
    using Jalnotec.WishLists.Services.Results;

    [DependencyName(nameof(RemoveWishListLineCollection))]
    public sealed class RemoveWishListLineCollection : HandlerBase<RemoveWishListLineCollectionParameter, RemoveWishListLineCollectionResult>
    {
        public override int Order =>
            600;

        public override RemoveWishListLineCollectionResult Execute(IUnitOfWork unitOfWork, RemoveWishListLineCollectionParameter parameter, RemoveWishListLineCollectionResult result)
        {
            var userId = (SiteContext.Current.UserProfileDto ?? SiteContext.Current.RememberedUserProfileDto).Id;
            if (!result.GetWishListResult.WishList.AllowEdit && result.GetWishListResult.WishList.UserProfileId != userId)
            {
                return this.CreateErrorServiceResult(result, SubCode.Forbidden, MessageProvider.Current.Forbidden);
            }

            var repository = unitOfWork.GetRepository<WishListProduct>();
            // An empty WishListLines deletes nothing, yet the list still gets the modification
            // stamp below.
            foreach (var item in result.WishListLines)
            {
                repository.Delete(item);
            }

            result.GetWishListResult.WishList.ModifiedByUserProfileId = userId;
            result.GetWishListResult.WishList.ModifiedOn = DateTimeProvider.Current.Now;

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
