/*
 * Maps the link between one dealer and one category, tagged as a natural key on DealerId then
 * CategoryId through NaturalKeyField orders 0 and 1.
 */
namespace Jalnotec.Data.Entities
{
    using System;
    using System.ComponentModel.DataAnnotations.Schema;

    using Jalnotec.Core.Interfaces.Data;

    [Table("DealerCategory")]
    public class DealerCategory : EntityBase
    {
        [NaturalKeyField(Order = 0)]
        public virtual Guid DealerId { get; set; }

        [NaturalKeyField(Order = 1)]
        public virtual Guid CategoryId { get; set; }

        public virtual Dealer Dealer { get; set; }

        public virtual Category Category { get; set; }
    }
}
