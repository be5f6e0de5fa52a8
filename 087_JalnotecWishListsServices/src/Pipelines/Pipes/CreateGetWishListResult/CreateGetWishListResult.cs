/*
 * Builds the summary result for one wish list entity. It counts how many users the list is shared
 * with and strips a trailing id from static list names. It then copies the entity's fields into a
 * GetWishListResult, along with flags that depend on the current user. Tags, hides and favorites
 * are filtered to the current user's entries only when the matching flag is set; otherwise they
 * are null.
 */
using System;
using System.Linq;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Repositories.Interfaces;
using Jalnotec.WishLists.Services.Pipelines.Parameters;
using Jalnotec.WishLists.Services.Pipelines.Results;
using Jalnotec.WishLists.Services.Results;

namespace Jalnotec.WishLists.Services.Pipelines.Pipes.CreateGetWishListResult
{
    public sealed class CreateGetWishListResult : IPipe<CreateGetWishListResultParameter, CreateGetWishListResultResult>
    {
        public int Order => 100;

        public CreateGetWishListResultResult Execute(IUnitOfWork unitOfWork, CreateGetWishListResultParameter parameter, CreateGetWishListResultResult result)
        {
            var wishListSharesCount = 0;
            // IndividualUsers counts the share rows. AllCustomerUsers on a non-global list counts
            // the user profiles linked to the list's customer, minus one. Any other option leaves
            // zero.
            if (parameter.WishList.ShareOption == "IndividualUsers")
            {
                wishListSharesCount = parameter.WishList.WishListShares.Count;
            }
            else if (!parameter.WishList.IsGlobal && parameter.WishList.ShareOption == "AllCustomerUsers")
            {
                wishListSharesCount = unitOfWork.GetTypedRepository<IUserProfileRepository>().GetTable().Count(o => o.Customers.Any(c => c.Id == parameter.WishList.CustomerId));
                // For example, 5 profiles on the customer give a count of 4.
                wishListSharesCount--;
            }

            // && binds tighter than ||, so IsSharedList is true when the list belongs to someone
            // else and is not Private, or whenever it is Static. With no profile, a null id never
            // equals the owner id.
            var userProfileDto = SiteContext.Current.UserProfileDto ?? SiteContext.Current.RememberedUserProfileDto;

            var name = parameter.WishList.Name;

            // A static name whose last '|' segment parses as a Guid loses that suffix, so
            // "Weekly|" plus a guid becomes "Weekly". A name with a pipe but no Guid after the
            // last one stays unchanged.
            if (parameter.WishList.ShareOption == "Static" && name.Contains("|") &&
                Guid.TryParse(name.Split('|').Last(), out var wishListId))
            {
                name = name.Substring(0, name.Length - $"|{wishListId}".Length);
            }

            // HasAnyLines is always false in top-3 mode, whatever lines exist. Each user-specific
            // collection keeps only entries for the current profile id.
            result.GetWishListResult = new GetWishListResult
            {
                Id = parameter.WishList.Id,
                Name = name,
                Description = parameter.WishList.Description,
                UpdatedOn = parameter.WishList.ModifiedOn,
                UserProfile = parameter.WishList.UserProfile,
                ModifiedByUserProfile = parameter.WishList.ModifiedByUserProfile,
                Customer = parameter.WishList.Customer,
                WishList = parameter.WishList,
                HasAnyLines = !parameter.Top3Products && parameter.WishList.WishListProducts.Any(),
                WishListSharesCount = wishListSharesCount,
                IsSharedList = parameter.WishList.UserProfileId != userProfileDto?.Id && parameter.WishList.ShareOption != "Private" || parameter.WishList.ShareOption == "Static",
                AllowEdit = parameter.WishList.AllowEdit,
                ShareOption = parameter.WishList.ShareOption,
                IsGlobal = parameter.WishList.IsGlobal,
                IsDynamic = parameter.WishList.IsDynamic,
                UserProfileWishListTags = parameter.GetWishListTags ? parameter.WishList.UserProfileWishListTags.Where(o => o.UserProfileId == userProfileDto?.Id).ToArray() : null,
                UserProfileWishListHides = parameter.GetHidden ? parameter.WishList.UserProfileWishListHides.Where(o => o.UserProfileId == userProfileDto?.Id).ToArray() : null,
                UserProfileWishListFavorites = parameter.GetFavorite ? parameter.WishList.UserProfileWishListFavorites.Where(o => o.UserProfileId == userProfileDto?.Id).ToArray() : null,
            };

            return result;
        }
    }
}
