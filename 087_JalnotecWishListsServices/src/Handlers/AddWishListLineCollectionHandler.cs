/*
 * Loads the target wish list for a line collection add and stores it in result.WishList for the
 * next handler, such as the Order-600 handler that adds the lines. The lookup only finds lists
 * owned by the current user, or by the current bill-to customer when ByCustomer is on. A list that
 * exists but belongs to someone else gives NotFound, the same as a missing one.
 */
namespace Jalnotec.WishLists.Services.Handlers
{
    using System;
    using System.Linq;

    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Providers;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Extensions;
    using Jalnotec.WishLists.Services.Parameters;
    using Jalnotec.WishLists.Services.Results;
    using Jalnotec.WishLists.SystemSettings;

    /// <summary>
    /// Handles adding a wishlist line collection. </summary>
    [DependencyName("AddWishListLineCollectionHandler")]
    public class AddWishListLineCollectionHandler : HandlerBase<AddWishListLineCollectionParameter, WishListResult>
    {
        protected readonly WishlistsSettings WishlistsSettings;

        public AddWishListLineCollectionHandler(WishlistsSettings wishlistsSettings)
        {
            this.WishlistsSettings = wishlistsSettings;
        }

        public override int Order
        {
            get
            {
                return 500;
            }
        }

        public override WishListResult Execute(IUnitOfWork unitOfWork, AddWishListLineCollectionParameter parameter, WishListResult result)
        {
            // The signed-in profile is tried first, then the remembered one; with neither, the
            // request is Forbidden.
            var userProfile = SiteContext.Current.UserProfile ?? SiteContext.Current.RememberedUserProfile;
            if (userProfile == null)
            {
                return this.CreateErrorServiceResult<WishListResult>(result, SubCode.Forbidden, MessageProvider.Current.Forbidden);
            }

            // Set before the lookup so that even the NotFound result carries the requested id.
            result.Id = parameter.WishListId;

            // When ByCustomer is on, ownership is checked against the current bill-to customer;
            // otherwise it is checked against the user profile.
            var replaceOnAdd = this.WishlistsSettings.ByCustomer;
            // Expands WishListProducts so the loaded list comes with the lines that the next
            // handler searches for existing products.
            var wishList = unitOfWork.GetRepository<WishList>().GetTable().Expand(x => x.WishListProducts).Where(w => w.Id.Equals(parameter.WishListId));
            wishList = replaceOnAdd ? wishList.Where(w => w.Customer.Id.Equals(SiteContext.Current.BillTo.Id)) : wishList.Where(w => w.UserProfile.Id.Equals(userProfile.Id));
            // The query runs here, after the id filter and the owner filter have been combined.
            var wishListEntity = wishList.FirstOrDefault();
            if (wishListEntity == null)
            {
                return this.CreateErrorServiceResult<WishListResult>(result, SubCode.NotFound, MessageProvider.Current.WishList_NotFound);
            }

            result.WishList = wishListEntity;
            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
