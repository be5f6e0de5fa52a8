/*
 * Holds per-website content for a named page: its titles, meta tags and body, with optional links
 * to a WebPage and a content manager. The type is marked Obsolete, so each use of it raises a
 * compiler warning.
 */
namespace Jalnotec.Data.Entities
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using Jalnotec.Core.Interfaces.Data;

    [Obsolete("This has been replaced by RichContent widgets on specific CMS pages, properties on CMS pages, and ApplicationMessages")]
    [Table("WebPageContent")]
    public class WebPageContent : EntityBase
    {
        /// <summary>
        /// Order puts WebsiteId first and Name second in the natural key, whatever the declaration
        /// order.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        [StringLength(100)]
        [NaturalKeyField(Order = 1)]
        public virtual string Name { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(512)]
        public virtual string PageTitle { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(512)]
        public virtual string ContentTitle { get; set; } = string.Empty;

        /// <summary>
        /// Unlike on WebPage, the meta fields here are Required, so null fails validation while an
        /// empty string passes. PageContent has no length cap.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        public virtual string MetaKeywords { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        public virtual string MetaDescription { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        public virtual string PageContent { get; set; } = string.Empty;

        [NaturalKeyField(Order = 0)]
        public virtual Guid WebsiteId { get; set; }

        public virtual bool OverrideParent { get; set; }

        public virtual Guid? ContentManagerId { get; set; }

        public virtual ContentManager ContentManager { get; set; }

        /// <summary>
        /// Nullable, so content can exist without a WebPage.
        /// </summary>
        public virtual Guid? WebPageId { get; set; }

        public virtual WebPage WebPage { get; set; }

        public virtual Website Website { get; set; }
    }
}
