/*
 * Declares queries over publish data: DateTimeOffset lists of publish, rollback and scheduled
 * dates by content or variant key, the contexts modified at a publish time, and boolean checks.
 */
namespace Jalnotec.WebFramework.Content.Services.Interfaces
{
    using System;
    using System.Collections.Generic;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Data.Entities;
    using Jalnotec.WebFramework.Content.Models;

    public interface IPublishInfoService : IDependency
    {
        /// <summary>
        /// All six date-list queries share the optional afterDateTime, which is null by default,
        /// and the three content-key forms also take excludeSharedFieldsForMultipleVariants, which
        /// is false by default.
        /// </summary>
        IEnumerable<DateTimeOffset> FindPublishDates(int contentKey, DateTimeOffset? afterDateTime = null, bool excludeSharedFieldsForMultipleVariants = false);

        IEnumerable<DateTimeOffset> FindNonrollbackPublishDates(int contentKey, DateTimeOffset? afterDateTime = null, bool excludeSharedFieldsForMultipleVariants = false);

        IEnumerable<DateTimeOffset> FindRollbackPublishDates(int contentKey, DateTimeOffset? afterDateTime = null, bool excludeSharedFieldsForMultipleVariants = false);

        IEnumerable<DateTimeOffset> FindScheduledPublishDatesForContentVariants(int variantKey, DateTimeOffset? afterDateTime = null);

        IEnumerable<DateTimeOffset> FindAllPublishDatesForContentVariants(int variantKey, DateTimeOffset? afterDateTime = null);

        IEnumerable<DateTimeOffset> FindScheduledRollbackDatesForContentVariants(int variantKey, DateTimeOffset? afterDateTime = null);

        /// <summary>
        /// Both field flags default to true and publishedDateTime defaults to null, so a call that
        /// passes only the content key asks for both shared and non-shared fields.
        /// </summary>
        IList<ModifiedContextModel> GetModifiedContexts(int contentKey, DateTimeOffset? publishedDateTime = null, bool getSharedFields = true, bool getNonSharedFields = true);

        bool LayoutIsPublished(int key);

        bool HasPublishedDate(int key, DateTimeOffset publishedDateTime, bool excludeSharedFieldsForMultipleVariants = false);
        
        DateTimeOffset? FindNextFuturePublishDate();
    }
}
