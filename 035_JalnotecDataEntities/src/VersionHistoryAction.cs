/*
 * Names one action belonging to a VersionHistory entry through VersionHistoryId. Name uses plain
 * Required, so its string.Empty default fails validation until it is set.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Jalnotec.Data.Entities
{
    [Table("VersionHistoryAction")]
    public class VersionHistoryAction : EntityBase
    {
        public virtual Guid VersionHistoryId { get; set; }

        [Required]
        [StringLength(100)]
        public virtual string Name { get; set; } = string.Empty;

        public virtual VersionHistory VersionHistory { get; set; }
    }
}
