/*
 * Carries a content item model for editing, with flags that choose whether shared and non-shared
 * fields appear and that tell what kind of variant the item is.
 */
namespace Jalnotec.ContentAdmin.Models.ContentItems
{
    using System;
    using System.Collections.Generic;
    using System.Web.Mvc;
    using Jalnotec.WebFramework.Content;

    public class EditViewModel
    {
        public bool ShowSharedFields { get; set; }

        public bool ShowNonSharedFields { get; set; }

        public bool IsRootVariant { get; set; }

        public bool IsVariant { get; set; }

        public bool IsDefaultVariant { get; set; }

        public bool IsMobileApp { get; set; }

        public ContentItemModel ContentItemModel { get; set; }

        /// <summary>
        /// Unlike the add model, this list has no default value and stays null until it is
        /// assigned.
        /// </summary>
        public IEnumerable<SelectListItem> ContentItemTemplates { get; set; }

        public DateTimeOffset? FuturePublishDate { get; set; }

        public string PageType { get; set; }

        public DateTimeOffset? FutureRollbackDate { get; set; }
    }
}
