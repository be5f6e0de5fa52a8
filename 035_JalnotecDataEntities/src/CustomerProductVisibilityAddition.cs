/*
 * Pairs a Customer with a Product by ids that carry NaturalKeyField orders 0 and 1. It has the
 * same shape as CustomerProductVisibilityException but maps to its own table.
 */
namespace Jalnotec.Data.Entities
{
    using System;
    using System.ComponentModel.DataAnnotations.Schema;
    using Core.Interfaces.Data;

    [Table("CustomerProductVisibilityAddition")]
    public class CustomerProductVisibilityAddition : EntityBase
    {
        [NaturalKeyField(Order = 0)]
        public virtual Guid CustomerId { get; set; }

        [NaturalKeyField(Order = 1)]
        public virtual Guid ProductId { get; set; }

        public virtual Customer Customer { get; set; }

        public virtual Product Product { get; set; }
    }
}
