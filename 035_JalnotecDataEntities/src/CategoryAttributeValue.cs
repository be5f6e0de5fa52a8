/*
 * Maps a row linking one category to one attribute value, keyed naturally by CategoryId then
 * AttributeValueId, with navigations to both ends.
 */
using Jalnotec.Core.Interfaces.Data;

namespace Jalnotec.Data.Entities
{
    using System;
    using System.ComponentModel.DataAnnotations.Schema;

    [Table("CategoryAttributeValue")]
    public class CategoryAttributeValue : EntityBase
    {
        [NaturalKeyField(Order = 0)]
        public virtual Guid CategoryId { get; set; }

        [NaturalKeyField(Order = 1)]
        public virtual Guid AttributeValueId { get; set; }

        public virtual Category Category { get; set; }

        public virtual AttributeValue AttributeValue { get; set; }
    }
}
