/*
 * A version entry in the VersionHistory table, holding a version string, a UTC write time, a type,
 * and its VersionHistoryAction rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Jalnotec.Data.Entities
{
    [Table("VersionHistory")]
    public class VersionHistory : EntityBase
    {
        /// <summary>
        /// Plain Required rejects empty strings, so this string.Empty default fails validation
        /// until a value is set; the same holds for Type.
        /// </summary>
        [Required]
        [StringLength(100)]
        public virtual string VersionNumber { get; set; } = string.Empty;

        public virtual DateTime LastWriteTimeUtc { get; set; }

        [Required]
        [StringLength(100)]
        public virtual string Type { get; set; } = string.Empty;

        public virtual ICollection<VersionHistoryAction> VersionHistoryActions { get; set; } = new HashSet<VersionHistoryAction>();
    }
}
