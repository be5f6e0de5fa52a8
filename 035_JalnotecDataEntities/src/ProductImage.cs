/*
 * One image of a product, named by its ProductId and Name. It stores three path strings, one each
 * for the small, medium and large renderings, plus translatable alt text, and every string column
 * defaults to empty rather than null.
 */
namespace Jalnotec.Data.Entities
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Localization;

    [Table("ProductImage")]
    public class ProductImage : EntityBase
    {
        [NaturalKeyField(Order = 0)]
        public virtual Guid ProductId { get; set; }

        public virtual Product Product { get; set; }

        public virtual int SortOrder { get; set; }

        /// <summary>
        /// Name is the second natural-key part after ProductId, so it is what tells one product's
        /// images apart. An empty value is allowed.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        [StringLength(255)]
        [NaturalKeyField(Order = 1)]
        public virtual string Name { get; set; } = string.Empty;

        /// <summary>
        /// "Static" for a still image, "360" for a spin set.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public virtual string ImageType { get; set; } = string.Empty;

        /// <summary>
        /// Each path is stored as given, up to 1024 characters. No path is derived from another, so
        /// all three must be set separately.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        [StringLength(1024)]
        public virtual string SmallImagePath { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(1024)]
        public virtual string MediumImagePath { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(1024)]
        public virtual string LargeImagePath { get; set; } = string.Empty;

        /// <summary>
        /// AltText is the only translatable column here. Neither the paths nor ImageType carry
        /// AllowTranslation.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        [StringLength(2048)]
        [AllowTranslation]
        public virtual string AltText { get; set; } = string.Empty;
    }
}
