/*
 * A kit section belongs to one product and groups that product's ProductKitSectionOption rows. It
 * is named by ProductId plus SectionName.
 */
namespace Jalnotec.Data.Entities
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Localization;
    using Jalnotec.Data.Entities.Dtos.Interfaces;

    /// <summary>
    /// One section of a configurable kit product, ordered by SortOrder.
    /// </summary>
    [Table("ProductKitSection")]
    public class ProductKitSection : EntityBase, IProductKitSection
    {
        [NaturalKeyField(Order = 0)]
        public virtual Guid ProductId { get; set; }

        public virtual Product Product { get; set; }

        /// <summary>
        /// SectionName is the untranslated key part, while Label below holds the translatable text
        /// shown for the section.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        [StringLength(255)]
        [NaturalKeyField(Order = 1)]
        public virtual string SectionName { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(255)]
        [AllowTranslation]
        public virtual string Label { get; set; } = string.Empty;

        public virtual int SortOrder { get; set; }

        /// <summary>
        /// The collection starts as an empty set, so options can be added to a new section without
        /// a null check.
        /// </summary>
        public virtual ICollection<ProductKitSectionOption> ProductKitSectionOptions { get; set; } = new HashSet<ProductKitSectionOption>();
    }
}
