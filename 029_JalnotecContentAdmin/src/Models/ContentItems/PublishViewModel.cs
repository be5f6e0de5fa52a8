/*
 * Extends the modified-page context for publishing one page with permission flags, optional
 * publish and rollback dates, and the client's current time.
 */
namespace Jalnotec.ContentAdmin.Models.ContentItems
{
    using System;
    using System.ComponentModel.DataAnnotations;

    public class PublishViewModel : ModifiedPageContextModel
    {
        public bool AllowPublish { get; set; }

        public bool IsEditor { get; set; }

        [Display(Name = "Publish On")]
        public DateTimeOffset? PublishOn { get; set; }

        [Display(Name = "Rollback On")]
        public DateTimeOffset? RollbackOn { get; set; }

        /// <summary>
        /// This is a plain DateTime with no offset, unlike the other dates here.
        /// </summary>
        public DateTime ClientNow { get; set; }
    }
}
