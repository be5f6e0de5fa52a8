/*
 * Maps a sent email: its body, subject and send time, with its addresses, delivery attempts and
 * attachments held in child collections.
 */
namespace Jalnotec.Data.Entities
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    using Jalnotec.Common.Providers;

    [Table("EmailMessage")]
    public class EmailMessage : EntityBase
    {
        /// <summary>
        /// Body has no StringLength, so no maximum length is set on it here.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        public virtual string Body { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(256)]
        public virtual string Subject { get; set; } = string.Empty;

        /// <summary>
        /// Set from DateTimeProvider.Current.Now when the object is built, not when it is saved or
        /// sent.
        /// </summary>
        public virtual DateTimeOffset SentDate { get; set; } = DateTimeProvider.Current.Now;

        public virtual ICollection<EmailMessageAddress> EmailMessageAddresses { get; set; } = new HashSet<EmailMessageAddress>();

        public virtual ICollection<EmailMessageDeliveryAttempt> EmailMessageDeliveryAttempts { get; set; } = new HashSet<EmailMessageDeliveryAttempt>();

        public virtual ICollection<EmailMessageAttachment> EmailMessageAttachments { get; set; } = new HashSet<EmailMessageAttachment>();
    }
}
