/*
 * Links one CustomerOrder to one GiftCard by their ids, which carry NaturalKeyField orders 0 and
 * 1. Navigation properties expose both linked entities.
 */
namespace Jalnotec.Data.Entities
{
    using Core.Interfaces.Data;
    using System;
    using System.ComponentModel.DataAnnotations.Schema;

    [Table("CustomerOrderGiftCard")]
    public class CustomerOrderGiftCard : EntityBase
    {
        [NaturalKeyField(Order = 0)]
        public virtual Guid CustomerOrderId { get; set; }

        [NaturalKeyField(Order = 1)]
        public virtual Guid GiftCardId { get; set; }

        public virtual CustomerOrder CustomerOrder { get; set; }

        public virtual GiftCard GiftCard { get; set; }
    }
}
