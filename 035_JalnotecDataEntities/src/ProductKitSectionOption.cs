/*
 * An option row under one kit section, named by ProductKitSectionId and Name. It may point at a
 * product and carries its own price, quantity, default selection and sort order.
 */
namespace Jalnotec.Data.Entities
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Localization;
    using Jalnotec.Data.Entities.Dtos.Interfaces;

    /// <summary>
    /// One choice in a kit section; UseProductPrice takes the linked product's price instead of
    /// Price.
    /// </summary>
    [Table("ProductKitSectionOption")]
    public class ProductKitSectionOption : EntityBase, IProductKitSectionOption
    {
        [NaturalKeyField(Order = 0)]
        public virtual Guid ProductKitSectionId { get; set; }

        public virtual ProductKitSection ProductKitSection { get; set; }

        /// <summary>
        /// ProductId is nullable, so an option need not stand for a catalog product; in that case
        /// Product stays unset.
        /// </summary>
        public virtual Guid? ProductId { get; set; }

        public virtual Product Product { get; set; }

        /// <summary>
        /// Name is both part of the natural key and translatable, unlike ProductKitSection, which
        /// splits these roles between SectionName and Label.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        [StringLength(255)]
        [NaturalKeyField(Order = 1)]
        [AllowTranslation]
        public virtual string Name { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [AllowTranslation]
        public virtual string Description { get; set; } = string.Empty;

        public virtual decimal Price { get; set; }

        public virtual bool UseProductPrice { get; set; }

        public virtual bool Selected { get; set; }

        public virtual int SortOrder { get; set; }

        /// <summary>
        /// Quantity is a decimal, so fractional amounts per option can be stored.
        /// </summary>
        public virtual decimal Quantity { get; set; }
    }
}
