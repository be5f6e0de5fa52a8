/*
 * Maps a named mailing list with an optional email template, a subscribe flag, its sender address
 * and subject, and its subscribers and user profiles.
 */
namespace Jalnotec.Data.Entities
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Localization;

    [Table("EmailList")]
    public class EmailList : EntityBase
    {
        /// <summary>
        /// Null when the list uses no template; EmailTemplate is the matching navigation property.
        /// </summary>
        public virtual Guid? EmailTemplateId { get; set; }

        public virtual bool CanSubscribe { get; set; }

        public virtual EmailTemplate EmailTemplate { get; set; }

        [Required(AllowEmptyStrings = true)]
        [StringLength(100)]
        [NaturalKeyField]
        public virtual string Name { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(250)]
        public virtual string Description { get; set; } = string.Empty;

        /// <summary>
        /// Subject is the only field here tagged AllowTranslation; Name and Description are not.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        [StringLength(250)]
        [AllowTranslation]
        public virtual string Subject { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(100)]
        public virtual string FromAddress { get; set; } = string.Empty;

        /// <summary>
        /// Both many-sided collections start empty, so additions need no null check.
        /// </summary>
        public virtual ICollection<EmailSubscriber> EmailSubscribers { get; set; } = new HashSet<EmailSubscriber>();

        public virtual ICollection<UserProfile> UserProfiles { get; set; } = new HashSet<UserProfile>();
    }
}
