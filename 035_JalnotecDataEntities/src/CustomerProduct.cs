/*
 * Ties a Customer to a Product by their ids, which carry NaturalKeyField orders 0 and 1, and
 * stores a Name and a UnitOfMeasure for that pair.
 */
namespace Jalnotec.Data.Entities
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using Core.Interfaces.Data;

    [Table("CustomerProduct")]
    public class CustomerProduct : EntityBase
    {
        [NaturalKeyField(Order = 0)]
        public virtual Guid CustomerId { get; set; }

        [NaturalKeyField(Order = 1)]
        public virtual Guid ProductId { get; set; }

        public virtual Customer Customer { get; set; }

        public virtual Product Product { get; set; }

        /// <summary>
        /// Both strings default to empty, are capped at 50 characters, and fail validation on null.
        /// </summary>
        [StringLength(50)]
        [Required(AllowEmptyStrings = true)]
        public virtual string Name { get; set; } = string.Empty;

        [StringLength(50)]
        [Required(AllowEmptyStrings = true)]
        public virtual string UnitOfMeasure { get; set; } = string.Empty;
    }
}
