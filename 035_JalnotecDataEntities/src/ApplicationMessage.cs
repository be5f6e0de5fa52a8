/*
 * Entity for a named, translatable message text, optionally tied to a website; its natural key is
 * Name first and WebsiteId second.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Localization;

namespace Jalnotec.Data.Entities
{
    [Table("ApplicationMessage")]
    public class ApplicationMessage : EntityBase
    {
        public virtual Website Website { get; set; }
        
        /// <summary>
        /// Nullable, so a message can exist without a website, and that null then forms part of its
        /// natural key.
        /// </summary>
        [NaturalKeyField(Order = 1)]
        public virtual Guid? WebsiteId { get; set; }

        [Required(AllowEmptyStrings = true)]
        [StringLength(250)]
        [NaturalKeyField(Order = 0)]
        public virtual string Name { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(512)]
        public virtual string Description { get; set; } = string.Empty;

        /// <summary>
        /// Marked for translation and has no length limit, unlike Name and Description.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        [AllowTranslation]
        public virtual string Message { get; set; } = string.Empty;
    }
}
