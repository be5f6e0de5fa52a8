/*
 * Entity for a named, translatable message text, optionally tied to one website. It is identified
 * by Name first and WebsiteId second.
 */
namespace Jalnotec.Data.Entities
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Localization;

    [Table("ApplicationMessage")]
    public class ApplicationMessage : EntityBase
    {
        public virtual Website Website { get; set; }

        /// <summary>
        /// Nullable, so a message may exist with no website; it is still part of the natural key.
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
        /// Marked translatable and has no length limit.
        /// </summary>
        [AllowTranslation]
        [Required(AllowEmptyStrings = true)]
        public virtual string Message { get; set; } = string.Empty;
    }
}
