/*
 * Entity recording one audit entry for a Message: a process name of up to 50 characters, a body of
 * up to 2000 characters, and optional links to a customer order and to a sending and a receiving
 * user profile.
 */
namespace Jalnotec.Data.Entities
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    [Table("MessageAudit")]
    public class MessageAudit : EntityBase
    {
        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public virtual string Process { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(2000)]
        public virtual string Body { get; set; } = string.Empty;

        /// <summary>
        /// MessageId is the only non-nullable key, so every audit row belongs to a message, while
        /// the order link and both profile links may be null.
        /// </summary>
        public virtual Guid MessageId { get; set; }

        public virtual Guid? CustomerOrderId { get; set; }

        public virtual Guid? FromUserProfileId { get; set; }

        public virtual Guid? ToUserProfileId { get; set; }

        public virtual CustomerOrder CustomerOrder { get; set; }

        public virtual Message Message { get; set; }

        public virtual UserProfile FromUserProfile { get; set; }

        public virtual UserProfile ToUserProfile { get; set; }
    }
}
