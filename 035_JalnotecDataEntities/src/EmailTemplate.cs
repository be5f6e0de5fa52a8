/*
 * Maps a named email template, optionally tied to a website and a content manager, along with the
 * email lists that use it.
 */
namespace Jalnotec.Data.Entities
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    using Jalnotec.Core.Interfaces.Data;

    [Table("EmailTemplate")]
    public class EmailTemplate : EntityBase
    {
        /// <summary>
        /// Tagged Order 2 while Name is Order 1, so Name comes first in the natural key; WebsiteId
        /// may be null.
        /// </summary>
        [NaturalKeyField(Order = 2)]
        public virtual Guid? WebsiteId { get; set; }

        public virtual Website Website { get; set; }

        public virtual Guid? ContentManagerId { get; set; }

        public virtual ContentManager ContentManager { get; set; }

        [Required(AllowEmptyStrings = true)]
        [StringLength(100)]
        [NaturalKeyField(Order = 1)]
        public virtual string Name { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(250)]
        public virtual string Description { get; set; } = string.Empty;

        public virtual ICollection<EmailList> EmailLists { get; set; } = new HashSet<EmailList>();
    }
}
