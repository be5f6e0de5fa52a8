/*
 * Maps a flattened page state row per website and content key. It holds the page's placement
 * (path, sort order, link), language, persona and device scope. It also holds publish and approval
 * flags, variant and experiment markers, and scheduled publish and rollback dates.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Jalnotec.Data.Entities
{
    [Table("ContentPageState")]
    public class ContentPageState : EntityBase
    {
        public virtual Guid WebsiteId { get; set; }

        /// <summary>
        /// Nullable, while VariantKey below is required.
        /// </summary>
        public virtual int? ContentKey { get; set; }

        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public virtual string Name { get; set; } = string.Empty;

        public virtual int VariantKey { get; set; }

        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public virtual string VariantName { get; set; } = string.Empty;

        public virtual int? LinkedToContentKey { get; set; }

        public virtual int SortOrder { get; set; }

        [Required(AllowEmptyStrings = true)]
        [StringLength(500)]
        public virtual string Path { get; set; } = string.Empty;

        public virtual Guid? LanguageId { get; set; }

        public virtual Guid? PersonaId { get; set; }
        
        /// <summary>
        /// Unlike the other string columns, this has no Required attribute and no default, so it
        /// can be null.
        /// </summary>
        [StringLength(50)]
        public virtual string DeviceType { get; set; }

        public virtual DateTimeOffset? PublishOn { get; set; }

        /// <summary>
        /// Kept separate from PublishOn so that a scheduled publication can be recorded next to the
        /// current one.
        /// </summary>
        public virtual DateTimeOffset? FuturePublishOn { get; set; }

        public virtual bool IsUnpublished { get; set; }

        public virtual bool IsWaitingForApproval { get; set; }

        public virtual bool IsRetracted { get; set; }

        public virtual bool IsDeletable { get; set; }

        public virtual Language Language { get; set; }

        public virtual Persona Persona { get; set; }

        public virtual Website Website { get; set; }

        /// <summary>
        /// These flags, along with ExperimentId and ExperimentStatus, are not virtual, so derived
        /// types cannot override them.
        /// </summary>
        public bool IsVariant { get; set; }

        public bool IsDefaultVariant { get; set; }

        public Guid? ExperimentId { get; set; }

        public bool IsExperiment { get; set; }

        public bool IsExperimentVariant { get; set; }

        public virtual DateTimeOffset? RollbackOn { get; set; }

        public string ExperimentStatus { get; set; } = string.Empty;
    }
}
