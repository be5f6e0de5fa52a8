/*
 * Maps a product's membership in a category, keyed naturally by CategoryId then ProductId.
 * IsPrimaryCategory marks which of a product's categories is its primary one.
 */
using Jalnotec.Core.Interfaces.Data;

namespace Jalnotec.Data.Entities
{
    using System;
    using System.ComponentModel.DataAnnotations.Schema;

    [Table("CategoryProduct")]
    public class CategoryProduct : EntityBase
    {
        [NaturalKeyField(Order = 0)]
        public virtual Guid CategoryId { get; set; }

        [NaturalKeyField(Order = 1)]
        public virtual Guid ProductId { get; set; }

        public virtual Category Category { get; set; }

        public virtual Product Product { get; set; }

        public virtual bool IsPrimaryCategory { get; set; }
    }
}
