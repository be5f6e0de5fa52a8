/*
 * Maps the ProductRelatedProduct table, pairing each product link's ids with navigation properties
 * to the two products and the relationship kind.
 */
namespace Jalnotec.Data.Entities
{
    using System;
    using System.ComponentModel.DataAnnotations.Schema;

    using Jalnotec.Core.Interfaces.Data;

    /// <summary>
    /// Links a product to a related product; the SystemListValue names the kind of relationship.
    /// </summary>
    [Table("ProductRelatedProduct")]
    public class ProductRelatedProduct : EntityBase
    {
        /// <summary>
        /// ProductId, RelatedProductId and SystemListValueId, in that order, make up the natural
        /// key, so a pair of products is told apart by its relationship kind.
        /// </summary>
        [NaturalKeyField(Order = 0)]
        public virtual Guid ProductId { get; set; }

        [NaturalKeyField(Order = 1)]
        public virtual Guid RelatedProductId { get; set; }

        [NaturalKeyField(Order = 2)]
        public virtual Guid SystemListValueId { get; set; }

        public virtual int SortOrder { get; set; }

        public virtual Product Product { get; set; }

        public virtual Product RelatedProduct { get; set; }

        public virtual SystemListValue SystemListValue { get; set; }
    }
}
