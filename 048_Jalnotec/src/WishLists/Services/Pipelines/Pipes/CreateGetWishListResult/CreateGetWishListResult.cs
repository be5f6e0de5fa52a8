/*
 * Maps one WishList entity to a GetWishListResult for the current user. It counts the users the
 * list is shared with according to its share option, and strips a trailing '|' and list id from
 * static list names. It then fills the result from the entity, the parameter flags and the current
 * user profile. The result object passed in is filled and returned.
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
            // Stays 0 for share options other than the two below, and for AllCustomerUsers lists
            // that are global.
            var wishListSharesCount = 0;
            // Share option names are compared as exact, case-sensitive strings.
            if (parameter.WishList.ShareOption == "IndividualUsers")
            {
                // Counts the loaded share records of the list.
                wishListSharesCount = parameter.WishList.WishListShares.Count;
            }
            else if (!parameter.WishList.IsGlobal && parameter.WishList.ShareOption == "AllCustomerUsers")
            {
                // Counts the user profiles linked to the list's customer, queried through the
                // repository table.
                wishListSharesCount = unitOfWork.GetTypedRepository<IUserProfileRepository>()
                    .GetTable()
                    .Count(o => o.Customers.Any(c => c.Id == parameter.WishList.CustomerId));

                // One is taken off the count: a customer with four linked profiles yields 3, and
                // one with none yields -1.
                wishListSharesCount--;
            }

            // Uses the current profile, or the remembered one when that is null; its Id drives
            // IsSharedList and the per-user filters below.
            var userProfileDto = SiteContext.Current.UserProfileDto ?? SiteContext.Current.RememberedUserProfileDto;

            var fixedWishListName = parameter.WishList.Name;
            // Only static lists are trimmed, and only when the text after the last '|' parses as a
            // Guid; a name like "Tools|notaguid" stays unchanged.
            if (parameter.WishList.ShareOption == "Static" && fixedWishListName.Contains("|") && Guid.TryParse(fixedWishListName.Split('|').Last(), out var listId))
            {
                // Removes '|' plus the Guid in its default 36-character text form, so "Tools|"
                // followed by a Guid becomes "Tools".
                fixedWishListName = fixedWishListName.Substring(0, fixedWishListName.Length - $"|{listId}".Length);
            }

            // When Top3Products is set, HasAnyLines is always false. Static lists always count as
            // shared. Otherwise a list counts as shared only when someone else owns it and its
            // option is not Private. The tag, hide and favourite arrays are filtered to the
            // current user and are null when their flag is off; with no user profile they are
            // empty.
            result.GetWishListResult = new GetWishListResult
                                           {
                                               Id = parameter.WishList.Id,
                                               Name = fixedWishListName,
                                               Description = parameter.WishList.Description,
                                               UpdatedOn = parameter.WishList.ModifiedOn,
                                               UserProfile = parameter.WishList.UserProfile,
                                               ModifiedByUserProfile = parameter.WishList.ModifiedByUserProfile,
                                               Customer = parameter.WishList.Customer,
                                               WishList = parameter.WishList,
                                               HasAnyLines = !parameter.Top3Products &&
                                                             parameter.WishList.WishListProducts.Any(),
                                               WishListSharesCount = wishListSharesCount,
                                               IsSharedList = parameter.WishList.UserProfileId != userProfileDto?.Id && parameter.WishList.ShareOption != "Private" || parameter.WishList.ShareOption == "Static",
                                               AllowEdit = parameter.WishList.AllowEdit,
                                               ShareOption = parameter.WishList.ShareOption,
                                               IsGlobal = parameter.WishList.IsGlobal,
                                               IsDynamic = parameter.WishList.IsDynamic,
                                               UserProfileWishListTags = parameter.GetWishListTags
                                                                             ? parameter.WishList.UserProfileWishListTags.Where(o => o.UserProfileId == userProfileDto?.Id).ToArray()
                                                                             : null,
                                               UserProfileWishListHides =
                                                   parameter.GetHidden
                                                       ? parameter.WishList.UserProfileWishListHides
                                                           .Where(o => o.UserProfileId == userProfileDto?.Id).ToArray()
                                                       : null,
                                               UserProfileWishListFavorites =
                                                   parameter.GetFavorite
                                                       ? parameter.WishList.UserProfileWishListFavorites
                                                           .Where(o => o.UserProfileId == userProfileDto?.Id).ToArray()
                                                       : null
                                           };

            // Returns the same result instance that was passed in.
            return result;
        }
    }
}
