/*
 * Adds tags for the current user to a wish list, inserting only the tags the user does not already
 * have on that list. Existing tags are loaded once into a case-insensitive map, and each non-blank
 * requested tag is either matched or inserted. Every non-blank request gets a result entry
 * pointing at the existing or new tag row.
 */
using System;
using System.Linq;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;
using Jalnotec.WishLists.Services.Parameters;
using Jalnotec.WishLists.Services.Results;

namespace Jalnotec.WishLists.Services.Handlers.AddWishListTagCollectionHandler
{
    [DependencyName(nameof(AddWishListTagCollection))]
    public sealed class AddWishListTagCollection : HandlerBase<AddWishListTagCollectionParameter, AddWishListTagCollectionResult>
    {
        public override int Order => 600;

        public override AddWishListTagCollectionResult Execute(
          IUnitOfWork unitOfWork,
          AddWishListTagCollectionParameter parameter,
          AddWishListTagCollectionResult result)
        {
            // A null or empty tag collection skips all work, including the user check.
            if (parameter.AddWishListTagParameterCollection?.Any() ?? false)
            {
                var userProfileDto = SiteContext.Current.UserProfileDto ?? SiteContext.Current.RememberedUserProfileDto;
                if (userProfileDto == null)
                {
                    return this.CreateErrorServiceResult<AddWishListTagCollectionResult>(result, SubCode.Forbidden, MessageProvider.Current.Forbidden);
                }

                var repository = unitOfWork.GetRepository<UserProfileWishListTag>();
                // Tags are compared ignoring case, so a request for red reuses a stored Red;
                // stored tags for one user and list that differ only in case would make
                // ToDictionary throw.
                var tagsMap = repository.GetTableAsNoTracking().Where(o => o.WishListId == parameter.WishListId && o.UserProfileId == userProfileDto.Id).ToDictionary(o => o.Tag, StringComparer.OrdinalIgnoreCase);
                foreach(var tagParameter in parameter.AddWishListTagParameterCollection)
                {
                    if(tagParameter.Tag.IsBlank())
                    {
                        continue;
                    }

                    // Tags inserted in this loop are added to the map, so the same new tag
                    // sent twice is inserted once.
                    if (!tagsMap.TryGetValue(tagParameter.Tag, out var wishListTag))
                    {
                        wishListTag = repository.Create();
                        wishListTag.Tag = tagParameter.Tag;
                        wishListTag.UserProfileId = userProfileDto.Id;
                        wishListTag.WishListId = parameter.WishListId;
                        repository.Insert(wishListTag);
                        tagsMap.Add(tagParameter.Tag, wishListTag);
                    }

                    // Results are added for existing and new tags alike, so red and Red in one
                    // request insert one row and report it twice; a null GetWishListTagResults
                    // collects nothing.
                    result.GetWishListTagResults?.Add(new GetWishListTagResult { UserProfileWishListTag = wishListTag });
                }
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
