/*
 * Stores a web page for a website with its content, title, style sheet, meta tags and view name.
 * The Obsolete attribute makes every use of the type raise a compiler warning.
 */
namespace Jalnotec.Data.Entities
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using Jalnotec.Core.Interfaces.Data;

    [Obsolete("This has been replaced by CMS ContentPage")]
    [Table("WebPage")]
    public class WebPage : EntityBase
    {
        /// <summary>
        /// Though Name is declared first, Order makes it second in the natural key, so the key
        /// reads WebsiteId, then Name.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        [StringLength(100)]
        [NaturalKeyField(Order = 1)]
        public virtual string Name { get; set; } = string.Empty;

        /// <summary>
        /// Description, PageContent and BodyOnLoad have no StringLength, so the annotations put no
        /// length limit on them.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        public virtual string Description { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        public virtual string PageContent { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(100)]
        public virtual string Title { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(255)]
        public virtual string StyleSheet { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        public virtual string BodyOnLoad { get; set; } = string.Empty;

        /// <summary>
        /// MetaKeywords and MetaDescription lack Required, so validation accepts null here even
        /// though both start as empty strings.
        /// </summary>
        public virtual string MetaKeywords { get; set; } = string.Empty;

        public virtual string MetaDescription { get; set; } = string.Empty;

        [NaturalKeyField(Order = 0)]
        public virtual Guid WebsiteId { get; set; }

        public virtual Guid? ContentManagerId { get; set; }

        public virtual ContentManager ContentManager { get; set; }

        [Required(AllowEmptyStrings = true)]
        [StringLength(100)]
        public virtual string ViewName { get; set; } = string.Empty;

        public virtual bool Inherit { get; set; }

        public virtual Website Website { get; set; }
    }
}
