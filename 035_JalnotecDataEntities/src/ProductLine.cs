/*
 * A product line is named by BrandId and Name. It holds a URL segment, search and sort settings,
 * featured and sponsored flags, two image slots (dynamic and manual, each with its own alt text)
 * and the products that belong to it.
 */
namespace Jalnotec.Data.Entities
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Localization;

    /// <summary>
    /// A line of products within one brand.
    /// </summary>
    [Table("ProductLine")]
    public class ProductLine : EntityBase
    {
        [NaturalKeyField(Order = 0)]
        public virtual Guid BrandId { get; set; }

        public virtual Brand Brand { get; set; }

        /// <summary>
        /// ManualImageProductId is an optional product link. It is null when none is set, and
        /// ManualImageProduct is its navigation property.
        /// </summary>
        public virtual Guid? ManualImageProductId { get; set; }

        public virtual Product ManualImageProduct { get; set; }

        [Required(AllowEmptyStrings = true)]
        [StringLength(255)]
        [NaturalKeyField(Order = 1)]
        [AllowTranslation]
        public virtual string Name { get; set; } = string.Empty;

        /// <summary>
        /// UrlSegment is translatable, so each language can carry its own segment for the same
        /// line.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        [StringLength(255)]
        [AllowTranslation]
        public virtual string UrlSegment { get; set; } = string.Empty;

        /// <summary>
        /// SearchBoost is a decimal, so fractional boosts such as 1.5 can be stored.
        /// </summary>
        public virtual decimal SearchBoost { get; set; }

        public virtual int SortOrder { get; set; }

        public virtual bool IsFeatured { get; set; }

        public virtual bool IsSponsored { get; set; }

        /// <summary>
        /// The dynamic image pair is not marked translatable, while ManualImageAltText below is,
        /// even though both paths are plain strings.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        [StringLength(1024)]
        public virtual string DynamicImagePath { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(2048)]
        public virtual string DynamicImageAltText { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(1024)]
        public virtual string ManualImagePath { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(2048)]
        [AllowTranslation]
        public virtual string ManualImageAltText { get; set; } = string.Empty;

        /// <summary>
        /// This is the inverse side of the products in this line, initialised to an empty set so it
        /// is never null on a new line.
        /// </summary>
        public virtual ICollection<Product> Products { get; set; } = new HashSet<Product>();
    }
}
