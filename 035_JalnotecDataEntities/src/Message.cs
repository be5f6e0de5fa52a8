/*
 * Entity for a message with a subject, a body and a display window, optionally tied to a language.
 * It is the parent of its audit, per-user status and target rows. Subject and DateToDisplay are
 * its natural key fields, in that order.
 */
namespace Jalnotec.Data.Entities
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using Jalnotec.Common.Providers;
    using Jalnotec.Core.Interfaces.Data;

    [Table("Message")]
    public class Message : EntityBase
    {
        [Required(AllowEmptyStrings = true)]
        [StringLength(250)]
        [NaturalKeyField(Order = 0)]
        public virtual string Subject { get; set; } = string.Empty;

        /// <summary>
        /// The default comes from DateTimeProvider.Current.Now when the object is constructed, so a
        /// new message displays from its creation time unless this is set.
        /// </summary>
        [NaturalKeyField(Order = 1)]
        public virtual DateTimeOffset DateToDisplay { get; set; } = DateTimeProvider.Current.Now;

        public virtual DateTimeOffset? DateToHide { get; set; }

        [Required(AllowEmptyStrings = true)]
        public virtual string Body { get; set; } = string.Empty;

        /// <summary>
        /// Optional; when it is null the message has no language.
        /// </summary>
        public virtual Guid? LanguageId { get; set; }

        public virtual Language Language { get; set; }

        public virtual ICollection<MessageAudit> MessageAudits { get; set; } = new HashSet<MessageAudit>();

        public virtual ICollection<MessageStatus> MessageStatuses { get; set; } = new HashSet<MessageStatus>();

        public virtual ICollection<MessageTarget> MessageTargets { get; set; } = new HashSet<MessageTarget>();
    }
}
