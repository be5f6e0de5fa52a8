/*
 * Carries a page, a list of dates, and per-date lists of field changes and modified contexts keyed
 * by DateTimeOffset, plus publish and variant flags; the two constants hold rollback action names.
 */
using System;
using System.Collections.Generic;
using Jalnotec.WebFramework.Content;
using Jalnotec.WebFramework.Content.Models;

namespace Jalnotec.ContentAdmin.Models.ContentItems
{
    public class RollbackViewModel
    {
        public const string RollbackAndPublishAction = "RollbackAndPublish";

        public const string RollbackAction = "Rollback";

        public AbstractPage Page { get; set; }

        public IList<DateTimeOffset> PublishedDates { get; set; }

        public IDictionary<DateTimeOffset, IList<FieldChangeModel>> SharedFieldChanges { get; set; }

        public bool PublishNow { get; set; }

        public Dictionary<DateTimeOffset, IList<ModifiedContextModel>> ContextsForPublishedDates { get; set; }

        /// <summary>
        /// Nullable, so null means no future publish date has been set.
        /// </summary>
        public DateTimeOffset? FuturePublishDate { get; set; }

        public bool IsRootVariant { get; set; }

        public bool HasMultipleVariants { get; set; }

        public bool HasUnpublishedChanges { get; set; }
    }
}
