/*
 * Holds the choices and posted values for adding a content item: dropdown lists of item classes
 * and templates, placement data such as the parent key and zone, and the chosen class and
 * template.
 */
namespace Jalnotec.ContentAdmin.Models.ContentItems
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.Web.Mvc;
    using Jalnotec.WebFramework.Content;

    public class AddViewModel
    {
        /// <summary>
        /// These three lists start out empty, so a view can enumerate them before a controller
        /// fills them.
        /// </summary>
        public IEnumerable<SelectListItem> ContentItemClasses { get; set; } = new List<SelectListItem>();
        public IEnumerable<SelectListItem> AllContentItemClasses { get; set; } = new List<SelectListItem>();
        public IEnumerable<SelectListItem> ContentItemTemplates { get; set; } = new List<SelectListItem>();
        public int? ParentKey { get; set; }
        public string Zone { get; set; }
        public bool IsPage { get; set; }
        public bool IsRootVariant { get; set; }
        public string PageType { get; set; }
        public bool ShowSharedFields { get; set; }
        public ContentItemModel ContentItemModel { get; set; }

        /// <summary>
        /// Model validation fails with this message when no class is posted.
        /// </summary>
        [Required(ErrorMessage = "Please select an Item Type.")]
        public string Class { get; set; }

        public bool UseDefaultTemplate { get; set; }
        public string Template { get; set; }
        public DateTimeOffset? FuturePublishDate { get; set; }
        public bool IsTemplate { get; set; }
        public bool IsMobileApp { get; set; }
    }
}
