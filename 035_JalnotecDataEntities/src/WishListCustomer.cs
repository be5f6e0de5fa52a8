/*
 * Join row linking one wish list to one customer, with WishListId then CustomerId as its natural
 * key and navigation properties to both.
 */
namespace Jalnotec.Data.Entities
{
    using System;
    using System.ComponentModel.DataAnnotations.Schema;
    using Jalnotec.Core.Interfaces.Data;

    [Table("WishListCustomer")]
    public class WishListCustomer : EntityBase
    {
        [NaturalKeyField(Order = 0)]
        public virtual Guid WishListId { get; set; }

        [NaturalKeyField(Order = 1)]
        public virtual Guid CustomerId { get; set; }

        public virtual WishList WishList { get; set; }

        public virtual Customer Customer { get; set; }
    }
}
