/*
 * Pairs a CustomerProductSet with a Product by their ids, which carry NaturalKeyField orders 0 and
 * 1. Navigation properties expose both ends of the pair.
 */
namespace Jalnotec.Data.Entities
{
    using System;
    using System.ComponentModel.DataAnnotations.Schema;
    using Core.Interfaces.Data;

    [Table("CustomerProductSetProduct")]
    public class CustomerProductSetProduct : EntityBase
    {
        [NaturalKeyField(Order = 0)]
        public virtual Guid CustomerProductSetId { get; set; }

        [NaturalKeyField(Order = 1)]
        public virtual Guid ProductId { get; set; }

        public virtual CustomerProductSet CustomerProductSet { get; set; }

        public virtual Product Product { get; set; }
    }
}
