/*
 * Records one incoming item of a punch-out session by supplier part id and auxiliary id, each up
 * to 256 characters; the non-nullable PunchOutSessionId means every item needs its session.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using Jalnotec.Core.Interfaces.Data;

namespace Jalnotec.Data.Entities
{
    using System.ComponentModel.DataAnnotations;

    [Table("PunchOutSessionItemIn")]
    public class PunchOutSessionItemIn : EntityBase
    {
        public virtual Guid PunchOutSessionId { get; set; }

        public virtual PunchOutSession PunchOutSession { get; set; }

        [Required(AllowEmptyStrings = true)]
        [StringLength(256)]
        public virtual string SupplierPartId { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(256)]
        public virtual string SupplierPartAuxiliaryId { get; set; } = string.Empty;
    }
}
