/*
 * Records one published version of a theme. It holds a version string, a comment, flags for
 * pending script and style compilation, and who published it and when. ThemeVersionResources lists
 * the resources and links that make up the version. ThemeId plus Version form the natural key.
 */
namespace Jalnotec.Data.Entities
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    using Jalnotec.Core.Interfaces.Data;

    [Table("ThemeVersion")]
    public class ThemeVersion : EntityBase
    {
        [NaturalKeyField(Order = 0)]
        public virtual Guid ThemeId { get; set; }
        public virtual Theme Theme { get; set; }

        /// <summary>
        /// Still mapped and defaulting to 1, but no longer part of the natural key, which uses the
        /// Version string instead.
        /// </summary>
        [Obsolete("This was replaced by Version")]
        public virtual int VersionNumber { get; set; } = 1;

        [NaturalKeyField(Order = 1)]
        public virtual string Version { get; set; } = string.Empty;

        [StringLength(2048)]
        [Required(AllowEmptyStrings = true)]
        public virtual string Comment { get; set; } = string.Empty;

        public virtual ICollection<ThemeVersionResource> ThemeVersionResources { get; set; } = new HashSet<ThemeVersionResource>();

        /// <summary>
        /// Both flags start true, so a new version counts as needing script and style compilation
        /// until something clears them.
        /// </summary>
        public virtual bool RequiresScriptCompilation { get; set; } = true;

        public virtual bool RequiresStyleCompilation { get; set; } = true;

        public virtual Guid? PublishedById { get; set; }
        public virtual AdminUserProfile PublishedBy { get; set; }

        public virtual DateTimeOffset? PublishedOn { get; set; }
    }
}
