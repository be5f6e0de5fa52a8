/*
 * Records one run of a job definition in the IntegrationJob table: its status, timing, record,
 * warning and error counts, retry position, export settings and result text, plus child log and
 * parameter collections. It links to a required JobDefinition by id and optionally to a Website. A
 * new instance is active and queued, with empty text and empty child collections.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using Jalnotec.Integration.Enums;

namespace Jalnotec.Data.Entities
{
    [Table("IntegrationJob")]
    public class IntegrationJob : EntityBase
    {
        public virtual bool IsActive { get; set; } = true;

        /// <summary>
        /// Non-nullable, so every job points at a definition; an unset value is Guid.Empty rather
        /// than null.
        /// </summary>
        public virtual Guid JobDefinitionId { get; set; }

        /// <summary>
        /// Enum name stored as text, starting at Queued; renaming an enum member strands existing
        /// rows.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        [StringLength(255)]
        public virtual string Status { get; set; } = IntegrationJobStatus.Queued.ToString();

        /// <summary>
        /// Both are null until set, so a job that never started or finished has no times; Duration
        /// is a separate stored decimal and is not computed from them here.
        /// </summary>
        public virtual DateTimeOffset? StartDateTime { get; set; }

        public virtual DateTimeOffset? EndDateTime { get; set; }

        public virtual decimal Duration { get; set; }

        public virtual int RecordCount { get; set; }

        public virtual decimal DataSize { get; set; }

        public virtual bool IsRealTime { get; set; }

        public virtual bool IsPreview { get; set; }

        /// <summary>
        /// The database assigns this on insert, so a value set in code before saving is not what
        /// gets stored.
        /// </summary>
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public virtual int JobNumber { get; set; }

        [Required(AllowEmptyStrings = true)]
        public virtual string Notes { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        public virtual string ResultData { get; set; } = string.Empty;

        /// <summary>
        /// NotMapped keeps this out of the table, so its value is gone once the job is reloaded
        /// from the database; the Required attribute still applies when the object is validated.
        /// </summary>
        [NotMapped]
        [Required(AllowEmptyStrings = true)]
        public virtual string InitialData { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(255)]
        public virtual string DatasetFileLocation { get; set; } = string.Empty;

        public virtual bool DeltaDataSetProcessed { get; set; }

        public virtual DateTimeOffset? ScheduleDateTime { get; set; }

        public virtual int PreviewStepSequence { get; set; }

        public virtual bool FileProcessed { get; set; }

        public virtual bool RunStandalone { get; set; }

        public virtual int WarningCount { get; set; }

        public virtual int ErrorCount { get; set; }

        public virtual int RetryCounter { get; set; }

        public virtual int RetryStartingFrom { get; set; }

        public virtual int RecordsAdded { get; set; }

        public virtual int RecordsModified { get; set; }

        public virtual int RecordsDeleted { get; set; }

        [Required(AllowEmptyStrings = true)]
        public virtual string ExportObject { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        public virtual string ExportQuery { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        public virtual string ExportColumnList { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        public virtual string SiteUrl { get; set; } = string.Empty;

        /// <summary>
        /// Both collections start as empty sets, so children can be added to a new job without a
        /// null check.
        /// </summary>
        public virtual ICollection<IntegrationJobLog> IntegrationJobLogs { get; set; } = new HashSet<IntegrationJobLog>();

        public virtual ICollection<IntegrationJobParameter> IntegrationJobParameters { get; set; } = new HashSet<IntegrationJobParameter>();

        public string Host { get; set; } = string.Empty;

        public virtual JobDefinition JobDefinition { get; set; }

        public virtual Guid? WebsiteId { get; set; }

        public virtual Website Website { get; set; }
    }
}
