/*
 * A join row that links one product to one attribute value, named by the pair ProductId and then
 * AttributeValueId, with a navigation property to each end.
 */
namespace Jalnotec.Data.Entities
{
    using System;
    using System.ComponentModel.DataAnnotations.Schema;

    using Jalnotec.Core.Interfaces.Data;

    [Table("ProductAttributeValue")]
    public class ProductAttributeValue : EntityBase
    {
        [NaturalKeyField(Order = 0)]
        public virtual Guid ProductId { get; set; }

        [NaturalKeyField(Order = 1)]
        public virtual Guid AttributeValueId { get; set; }

        public virtual Product Product { get; set; }

        public virtual AttributeValue AttributeValue { get; set; }
    }
}
