/*
 * Gathers a page's publish history for a restore: the published dates, the shared field changes
 * and modified contexts keyed by date, and flags for immediate publishing, variants and
 * unpublished changes.
 */
namespace Jalnotec.ContentAdmin.Models.ContentItems
{
    using System;
    using System.Collections.Generic;
    using Jalnotec.WebFramework.Content;
    using Jalnotec.WebFramework.Content.Models;

    public class RestoreViewModel
    {
        public AbstractPage Page { get; set; }

        public IList<DateTimeOffset> PublishedDates { get; set; }

        public IDictionary<DateTimeOffset, IList<FieldChangeModel>> SharedFieldChanges { get; set; }

        public bool PublishNow { get; set; }

        /// <summary>
        /// Both dictionaries use DateTimeOffset keys, which compare by UTC instant, so two dates
        /// with different offsets for the same moment find the same entry.
        /// </summary>
        public Dictionary<DateTimeOffset, IList<ModifiedContextModel>> ContextsForPublishedDates { get; set; }

        public DateTimeOffset? FuturePublishDate { get; set; }

        public bool IsRootVariant { get; set; }

        public bool HasMultipleVariants { get; set; }

        public bool HasUnpublishedChanges { get; set; }
    }
}
