/*
 * Stores one name/value pair for a punch-out session. PunchOutSessionId is nullable, so a pair can
 * be saved with no session; Name is capped at 256 characters while Value has no limit.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using Jalnotec.Core.Interfaces.Data;

namespace Jalnotec.Data.Entities
{
    using System.ComponentModel.DataAnnotations;

    [Table("PunchOutSessionExtrinsic")]
    public class PunchOutSessionExtrinsic : EntityBase
    {
        public virtual Guid? PunchOutSessionId { get; set; }

        public virtual PunchOutSession PunchOutSession { get; set; }

        [Required(AllowEmptyStrings = true)]
        [StringLength(256)]
        public virtual string Name { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        public virtual string Value { get; set; } = string.Empty;
    }
}
