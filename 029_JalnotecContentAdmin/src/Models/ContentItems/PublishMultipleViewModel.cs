/*
 * Lists several modified pages for publishing together, with permission flags and one pair of
 * optional publish and rollback dates.
 */
namespace Jalnotec.ContentAdmin.Models.ContentItems
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;

    public class PublishMultipleViewModel
    {
        public IList<ModifiedPageContextModel> ModifiedPages { get; set; }

        public bool AllowPublish { get; set; }

        public bool IsEditor { get; set; }

        /// <summary>
        /// The Display names set the labels shown for these two dates.
        /// </summary>
        [Display(Name = "Publish On")]
        public DateTimeOffset? PublishOn { get; set; }

        [Display(Name = "Rollback On")]
        public DateTimeOffset? RollbackOn { get; set; }
    }
}
