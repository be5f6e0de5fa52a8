/*
 * Maps a product related to a category under a system list value, with a three-part natural key.
 * The same category and product can therefore appear once for each different SystemListValueId,
 * each with its own SortOrder.
 */
using Jalnotec.Core.Interfaces.Data;

namespace Jalnotec.Data.Entities
{
    using System;
    using System.ComponentModel.DataAnnotations.Schema;

    [Table("CategoryRelatedProduct")]
    public class CategoryRelatedProduct : EntityBase
    {
        [NaturalKeyField(Order = 0)]
        public virtual Guid CategoryId { get; set; }

        [NaturalKeyField(Order = 1)]
        public virtual Guid ProductId { get; set; }

        [NaturalKeyField(Order = 2)]
        public virtual Guid SystemListValueId { get; set; }

        public virtual int SortOrder { get; set; }

        public virtual Category Category { get; set; }

        public virtual SystemListValue SystemListValue { get; set; }

        public virtual Product Product { get; set; }
    }
}
