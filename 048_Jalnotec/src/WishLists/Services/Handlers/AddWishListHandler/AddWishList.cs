/*
 * Finds or creates the current user's wish list as the middle step of the add-list chain, between
 * ValidateContext (order 500) and CreateGetWishListResult (order 700). It reads
 * result.UserProfileDto, which ValidateContext fills, and leaves the found or new entity in
 * result.WishList for the next handler. With AllowMultiple on, an existing list with the same name
 * is an error. With it off, the user's newest list is reused instead of adding another.
 */
using System.Linq;
using Jalnotec.Common.Providers;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Core.WebApi.Interfaces;
using Jalnotec.Data.Entities;
using Jalnotec.WishLists.Services.Parameters;
using Jalnotec.WishLists.Services.Results;
using Jalnotec.WishLists.SystemSettings;

namespace Jalnotec.WishLists.Services.Handlers.AddWishListHandler
{
    [DependencyName("AddWishList")]
    public sealed class AddWishList : HandlerBase<AddWishListParameter, AddWishListResult>
    {
        private readonly WishlistsSettings wishlistsSettings;

        internal const string DefaultName = "My Wishlist";

        public AddWishList(WishlistsSettings wishlistsSettings)
        {
            this.wishlistsSettings = wishlistsSettings;
        }

        public override int Order
        {
            get { return 600; }
        }

        public override AddWishListResult Execute(IUnitOfWork unitOfWork, AddWishListParameter parameter, AddWishListResult result)
        {
            var allowMultiple = this.wishlistsSettings.AllowMultiple;

            // In single-list mode a blank name becomes "My Wishlist", so a newly created list
            // always gets a name.
            if (!allowMultiple && parameter.Name.IsBlank())
            {
                parameter.Name = AddWishList.DefaultName;
            }

            IRepository<WishList> wishListRepository = unitOfWork.GetRepository<WishList>();
            // Lists whose ShareOption is "Static" are ignored, so they never count as a clash and
            // are never reused.
            var query = wishListRepository.GetTable().Where(o => o.ShareOption != "Static");
            // Multiple mode looks for this user's list with the same name. Single mode takes the
            // user's most recently modified list whatever its name, so an existing "Gifts" list is
            // returned even though the name was set to "My Wishlist".
            WishList wishList = allowMultiple
                                    ? query.FirstOrDefault(
                                        o => o.UserProfile.Id == result.UserProfileDto.Id && o.Name == parameter.Name)
                                    : query.OrderByDescending(o => o.ModifiedOn)
                                           .FirstOrDefault(o => o.UserProfile.Id == result.UserProfileDto.Id);
            if (allowMultiple && wishList != null)
            {
                return this.CreateErrorServiceResult<AddWishListResult>(result, SubCode.NameAlreadyExists, MessageProvider.Current.Lists_Name_AlreadyExists);
            }

            // Reached in single mode when the user has no list yet, or in multiple mode when the
            // name is free. The description defaults to empty, and the created and modified times
            // share one clock reading.
            if (wishList == null)
            {
                var now = DateTimeProvider.Current.Now;
                wishList = wishListRepository.Create();
                wishList.UserProfileId = result.UserProfileDto.Id;
                wishList.Name = parameter.Name;
                wishList.Description = parameter.Description ?? string.Empty;
                wishList.ModifiedByUserProfileId = result.UserProfileDto.Id;
                wishList.CreatedOn = now;
                wishList.ModifiedOn = now;

                wishListRepository.Insert(wishList);
            }

            result.WishList = wishList;

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
