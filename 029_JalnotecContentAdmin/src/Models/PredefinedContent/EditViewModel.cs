/*
 * Carries a predefined content block's ids, name and HTML for editing, with permission flags, any
 * published date, and flags for unapproved content and a scheduled publish.
 */
namespace Jalnotec.ContentAdmin.Models.PredefinedContent
{
    using System;

    public class EditViewModel
    {
        public bool CanEdit { get; set; }

        public bool CanApprove { get; set; }

        public bool HasUnapprovedContent { get; set; }

        public DateTimeOffset? PublishedDate { get; set; }

        public Guid ContentManagerId { get; set; }

        public Guid ContentId { get; set; }

        public string Name { get; set; }

        public string HtmlContent { get; set; }

        public bool HasFuturePublish { get; set; }
    }
}
