/*
 * Maps a named owner of Content rows. Its Contents collection starts empty.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Jalnotec.Data.Entities
{
    [Table("ContentManager")]
    public class ContentManager : EntityBase
    {
        [Required(AllowEmptyStrings = true)]
        [StringLength(100)]
        public virtual string Name { get; set; } = string.Empty;

        /// <summary>
        /// NotMapped, so it is never stored and starts empty until code fills it in memory.
        /// </summary>
        [NotMapped]
        public virtual string TranslatedName { get; set; } = string.Empty;

        public virtual ICollection<Content> Contents { get; set; } = new HashSet<Content>();
    }
}
