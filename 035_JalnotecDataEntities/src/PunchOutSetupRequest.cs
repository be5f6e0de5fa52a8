/*
 * Keeps a setup request document, the sender's IP address and the response returned for it.
 * PunchOutSessionId is nullable, so a request can be stored with no session; document and response
 * have no length limit, the IP 50 characters.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using Jalnotec.Core.Interfaces.Data;

namespace Jalnotec.Data.Entities
{
    using System.ComponentModel.DataAnnotations;

    [Table("PunchOutSetupRequest")]
    public class PunchOutSetupRequest : EntityBase
    {
        public virtual Guid? PunchOutSessionId { get; set; }

        public virtual PunchOutSession PunchOutSession { get; set; }

        [Required(AllowEmptyStrings = true)]
        public virtual string PunchOutSetupRequestCXml { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public virtual string IpAddress { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        public virtual string SetupRequestResponse { get; set; } = string.Empty;
    }
}
