/*
 * Logs the IP address, up to 50 characters, of one access to a punch-out session; the non-nullable
 * PunchOutSessionId ties every record to a session.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using Jalnotec.Core.Interfaces.Data;

namespace Jalnotec.Data.Entities
{
    using System.ComponentModel.DataAnnotations;

    [Table("PunchOutSessionAccess")]
    public class PunchOutSessionAccess : EntityBase
    {
        public virtual Guid PunchOutSessionId { get; set; }

        public virtual PunchOutSession PunchOutSession { get; set; }

        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public virtual string IpAddress { get; set; } = string.Empty;
    }
}
