/*
 * When requested, lists the people a wish list is shared with, for display: each share becomes a
 * dto with id, creation time and a display name, newest first. Shares still awaiting activation
 * are shown only to the list's owner, and the viewer's own share is left out.
 */
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.DataAnnotation;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Extensions;
using Jalnotec.WishLists.Services.Dtos;
using Jalnotec.WishLists.Services.Parameters;
using Jalnotec.WishLists.Services.Results;

namespace Jalnotec.WishLists.Services.Handlers.GetWishListHandler
{
    using Jalnotec.Core.Context;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Entities.Extensions;

    [DependencyName(nameof(GetSharedUsers))]
    public sealed class GetSharedUsers : HandlerBase<GetWishListParameter, GetWishListResult>
    {
        public override int Order => 600;

        public override GetWishListResult Execute(IUnitOfWork unitOfWork, GetWishListParameter parameter, GetWishListResult result)
        {
            if (!parameter.GetSharedUsers)
                return NextHandler.Execute(unitOfWork, parameter, result);

            var userProfile = SiteContext.Current.UserProfileDto ?? SiteContext.Current.RememberedUserProfileDto;
            var userProfileId = userProfile?.Id;
            // False when no user is known, so such viewers see only activated shares;
            // result.WishList must already be set before this handler runs.
            var isOwner = userProfileId != null && result.WishList.UserProfileId == userProfileId;

            result.SharedUsers = unitOfWork.GetRepository<WishListShare>()
                .GetTableAsNoTracking()
                .Include(o => o.UserProfile)
                .Where(o => o.WishListId == result.Id && (o.Activated || isOwner) && o.UserProfileId != userProfileId)
                .ToArray()
                .Select(o => new WishListShareDto
                {
                    Id = o.Id,
                    CreatedOn = o.CreatedOn,
                    DisplayName = o.Activated ? o.UserProfile.GetDisplayName() : o.Email
                })
                .OrderByDescending(o => o.CreatedOn)
                .ThenBy(o => o.DisplayName)
                .ToArray();

            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
