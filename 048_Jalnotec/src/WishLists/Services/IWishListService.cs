/*
 * Declares wish list operations resolved through IDependency and marked DependencyInterceptable,
 * covering wish lists, their lines, shares, invites, copies, schedules and tags. Line changes come
 * in single and collection forms, each with its own parameter and result types. Typed settings
 * arrive through ISettingsService with GetWishListSettingsResult.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services;
using Jalnotec.WishLists.Services.Parameters;
using Jalnotec.WishLists.Services.Results;

namespace Jalnotec.WishLists.Services
{
    /// <summary>
    /// An implementation of the service that gets and updates wish list and wish list line info.
    /// </summary>
    /// <remarks>
    /// This class is hooked into <see cref="T:Jalnotec.Core.Interfaces.Dependency.IDependency" />.
    /// </remarks>
    [DependencyInterceptable]
    public interface IWishListService : IDependency, ISettingsService<GetWishListSettingsResult>, ISettingsService
    {
        GetWishListCollectionResult GetWishListCollection(GetWishListCollectionParameter parameter);

        GetWishListResult GetWishList(GetWishListParameter parameter);

        AddWishListResult AddWishList(AddWishListParameter parameter);

        RemoveWishListResult RemoveWishList(RemoveWishListParameter parameter);

        RemoveWishListShareResult RemoveWishListShare(RemoveWishListShareParameter parameter);

        GetWishListLineResult GetWishListLine(GetWishListLineParameter parameter);

        AddWishListLineResult AddWishListLine(AddWishListLineParameter parameter);

        /// <summary>
        /// The collection forms of adding, updating and removing lines each take one collection
        /// parameter and return one collection result, so a batch yields a single result.
        /// </summary>
        AddWishListLineCollectionResult AddWishListLineCollection(AddWishListLineCollectionParameter parameter);

        UpdateWishListLineResult UpdateWishListLine(UpdateWishListLineParameter parameter);

        UpdateWishListLineCollectionResult UpdateWishListLineCollection(UpdateWishListLineCollectionParameter parameter);

        RemoveWishListLineResult RemoveWishListLine(RemoveWishListLineParameter parameter);

        /// <summary>
        /// Named RemoveWishListLines rather than RemoveWishListLineCollection like its parameter
        /// and result types, so search by either name.
        /// </summary>
        RemoveWishListLineCollectionResult RemoveWishListLines(RemoveWishListLineCollectionParameter parameter);

        UpdateWishListResult UpdateWishList(UpdateWishListParameter parameter);

        /// <summary>
        /// Invite, send-a-copy and schedule updates are separate members from UpdateWishList, each
        /// with its own parameter type.
        /// </summary>
        UpdateWishListInviteResult UpdateWishListInvite(UpdateWishListInviteParameter parameter);

        UpdateWishListSendACopyResult UpdateWishListSendACopy(UpdateWishListSendACopyParameter parameter);

        UpdateWishListScheduleResult UpdateWishListSchedule(UpdateWishListScheduleParameter parameter);

        GetWishListLineCollectionResult GetWishListLineCollection(GetWishListLineCollectionParameter parameter);

        AddWishListTagCollectionResult AddWishListTagCollection(AddWishListTagCollectionParameter parameter);

        /// <summary>
        /// Tags are added and removed only in collection form, with no single-tag member.
        /// </summary>
        RemoveWishListTagCollectionResult RemoveWishListTagCollection(RemoveWishListTagCollectionParameter parameter);
    }
}
