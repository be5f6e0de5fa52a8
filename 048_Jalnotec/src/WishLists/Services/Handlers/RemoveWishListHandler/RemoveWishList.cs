/*
 * Deletes a wish list only for its owner. The current user is the signed-in profile or, failing
 * that, the remembered one, and its id must equal the list's UserProfileId. Any other user gets
 * Forbidden and nothing is deleted. The list entity comes from GetWishList (Order 500).
 */
namespace Jalnotec.WishLists.Services.Handlers.RemoveWishListHandler
{
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Providers;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Data.Entities;
    using Jalnotec.WishLists.Services.Parameters;
    using Jalnotec.WishLists.Services.Results;

    [DependencyName(nameof(RemoveWishList))]
    public sealed class RemoveWishList : HandlerBase<RemoveWishListParameter, RemoveWishListResult>
    {
        public override int Order =>
            600;

        public override RemoveWishListResult Execute(IUnitOfWork unitOfWork, RemoveWishListParameter parameter, RemoveWishListResult result)
        {
            var userProfileDto = SiteContext.Current.UserProfileDto ?? SiteContext.Current.RememberedUserProfileDto;
            if (result.WishList.UserProfileId != userProfileDto.Id)
            {
                return this.CreateErrorServiceResult(result, SubCode.Forbidden, MessageProvider.Current.Forbidden);
            }

            var repository = unitOfWork.GetRepository<WishList>();
            // This handler calls no Save; the deletion is only registered with the unit of work's
            // repository.
            repository.Delete(result.WishList);

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
