/*
 * Entity naming one target of a Message as a TargetType and TargetKey pair of free text of up to
 * 100 characters each. MessageId, TargetType and TargetKey are its natural key fields, in that
 * order.
 */
namespace Jalnotec.Data.Entities
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using Jalnotec.Core.Interfaces.Data;

    [Table("MessageTarget")]
    public class MessageTarget : EntityBase
    {
        [NaturalKeyField(Order = 0)]
        public virtual Guid MessageId { get; set; }

        public virtual Message Message { get; set; }

        [Required(AllowEmptyStrings = true)]
        [StringLength(100)]
        [NaturalKeyField(Order = 1)]
        public virtual string TargetType { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(100)]
        [NaturalKeyField(Order = 2)]
        public virtual string TargetKey { get; set; } = string.Empty;
    }
}
