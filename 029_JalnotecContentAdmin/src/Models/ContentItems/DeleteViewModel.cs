/*
 * Gathers what a delete confirmation needs: the item's title and key, page and template flags, any
 * scheduled publish or rollback dates, and flags for dependent pages and child content.
 */
namespace Jalnotec.ContentAdmin.Models.ContentItems
{
    using System;

    public class DeleteViewModel
    {
        public string Title { get; set; }

        public int ContentKey { get; set; }

        public bool IsPage { get; set; }

        public DateTimeOffset? FuturePublishDate { get; set; }

        public DateTimeOffset? FutureRollbackDate { get; set; }

        public bool TemplateHasPages { get; set; }

        public bool IsTemplate { get; set; }

        public bool IsLinkedInChildWebsite { get; set; }

        public bool HasChildContent { get; set; }
    }
}
