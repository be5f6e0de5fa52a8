/*
 * Entity mapped to the JobDefinition table that holds the settings of an integration job: its
 * processors, notification rules, recurrence schedule, failure limits and an optional link to a
 * follow-on job. Enumerated settings such as JobType, NotifyCondition, RecurringType and
 * LinkedJobCondition are stored as text, and each defaults to the name of an enum member, so a new
 * row starts with JobType "Refresh" and NotifyCondition "Failure". Parameters, steps and the jobs
 * run from it are child collections, and related entities are reached through optional Guid
 * foreign keys paired with navigation properties.
 */
namespace Jalnotec.Data.Entities
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Integration.Enums;

    [Table("JobDefinition")]
    public class JobDefinition : EntityBase
    {
        /// <summary>
        /// Every string column here uses Required with AllowEmptyStrings = true, so validation
        /// rejects null but accepts an empty string; the empty-string initializers keep a new
        /// entity valid before it is filled in.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public virtual string StandardJobName { get; set; } = string.Empty;

        /// <summary>
        /// Name is the only field of this class marked with NaturalKeyField.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        [StringLength(255)]
        [NaturalKeyField]
        public virtual string Name { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(2048)]
        public virtual string Description { get; set; } = string.Empty;

        /// <summary>
        /// The column holds the enum member's name, not its number: the default is
        /// JobDefinitionType.Refresh.ToString(), which is the text "Refresh".
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        [StringLength(255)]
        public virtual string JobType { get; set; } = JobDefinitionType.Refresh.ToString();

        [Required(AllowEmptyStrings = true)]
        [StringLength(255)]
        public virtual string NotifyEmail { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(255)]
        public virtual string NotifyCondition { get; set; } = IntegrationJobNotifyCondition.Failure.ToString();

        [Required(AllowEmptyStrings = true)]
        [StringLength(510)]
        public virtual string PreProcessor { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(510)]
        public virtual string IntegrationProcessor { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(510)]
        public virtual string PostProcessor { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(255)]
        public virtual string LastRunJobNumber { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(255)]
        public virtual string LastRunStatus { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public virtual string RecurringType { get; set; } = IntegrationRecurringType.Days.ToString();

        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public virtual string LinkedJobCondition { get; set; } = IntegrationJobLinkedJobCondition.SuccessWarningErrorOrFailure.ToString();

        /// <summary>
        /// Nullable foreign key; when it is null the IntegrationConnection navigation has no row to
        /// point to.
        /// </summary>
        public virtual Guid? IntegrationConnectionId { get; set; }

        public virtual bool DebuggingEnabled { get; set; }

        public virtual bool PassThroughJob { get; set; }

        /// <summary>
        /// Optional self-reference to another JobDefinition, reached through LinkedJob;
        /// LinkedJobCondition defaults to the SuccessWarningErrorOrFailure member name.
        /// </summary>
        public virtual Guid? LinkedJobId { get; set; }

        public virtual bool PassDataSetToLinkedJob { get; set; }

        public virtual bool UseDeltaDataSet { get; set; }

        public virtual DateTimeOffset? LastRunDateTime { get; set; }

        public virtual bool RecurringJob { get; set; }

        public virtual DateTimeOffset? RecurringStartDateTime { get; set; }

        public virtual DateTimeOffset? RecurringEndDateTime { get; set; }

        /// <summary>
        /// RecurringInterval, RecurringStartDay, the Max limits and RefreshBatchSize are ints with
        /// no initializer, so each is 0 on a new job.
        /// </summary>
        public virtual int RecurringInterval { get; set; }

        public virtual DateTimeOffset? RecurringStartTime { get; set; }

        public virtual int RecurringStartDay { get; set; }

        public virtual Guid? EmailTemplateId { get; set; }

        public virtual bool RunStepsInParallel { get; set; }

        public virtual int MaxErrorsBeforeFail { get; set; }

        public virtual int MaxWarningsBeforeFail { get; set; }

        public virtual int MaxRetries { get; set; }

        public virtual int MaxDeactivationPercent { get; set; }

        public virtual int MaxTimeoutMinutes { get; set; }

        public virtual EmailTemplate EmailTemplate { get; set; }

        public virtual IntegrationConnection IntegrationConnection { get; set; }

        public virtual JobDefinition LinkedJob { get; set; }

        public virtual int RefreshBatchSize { get; set; }

        /// <summary>
        /// The child collections start as empty HashSets, so parameters, steps and runs can be
        /// added to a new job without a null check.
        /// </summary>
        public virtual ICollection<JobDefinitionParameter> JobDefinitionParameters { get; set; } = new HashSet<JobDefinitionParameter>();

        public virtual ICollection<JobDefinitionStep> JobDefinitionSteps { get; set; } = new HashSet<JobDefinitionStep>();

        public virtual ICollection<IntegrationJob> IntegrationJobs { get; set; } = new HashSet<IntegrationJob>();
    }
}
