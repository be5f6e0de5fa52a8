/*
 * Entity for one step of a JobDefinition, ordered among its siblings by Sequence and able to
 * override the job's integration processor and connection. The source query is kept in separate
 * select, from, where and parameterized where clauses. Deletions are described by DeleteAction
 * together with a field and a value to set. Field maps and step parameters are child collections,
 * while IntegrationQuery is NotMapped and exists only in memory.
 */
namespace Jalnotec.Data.Entities
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Integration.Enums;

    [Table("JobDefinitionStep")]
    public class JobDefinitionStep : EntityBase
    {
        [Required(AllowEmptyStrings = true)]
        [StringLength(255)]
        public virtual string Name { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(255)]
        public virtual string ObjectName { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(510)]
        public virtual string IntegrationProcessorOverride { get; set; } = string.Empty;

        /// <summary>
        /// The four clause columns have no StringLength, so unlike the other text fields they
        /// declare no maximum length.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        public virtual string SelectClause { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        public virtual string FromClause { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        public virtual string WhereClause { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        public virtual string ParameterizedWhereClause { get; set; } = string.Empty;

        /// <summary>
        /// Inside this class the bare name DeleteAction resolves to this property, so the enum is
        /// reached through its full namespace; the default is the text "Ignore".
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        [StringLength(255)]
        public virtual string DeleteAction { get; set; } = Jalnotec.Integration.Enums.DeleteAction.Ignore.ToString();

        [Required(AllowEmptyStrings = true)]
        [StringLength(255)]
        public virtual string DeleteActionFieldToSet { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(255)]
        public virtual string DeleteActionValueToSet { get; set; } = string.Empty;

        /// <summary>
        /// SkipHeaderRow is the only bool here that starts true; DeleteChildren and
        /// OnlyUpdateExistingRecords start false.
        /// </summary>
        public virtual bool SkipHeaderRow { get; set; } = true;

        /// <summary>
        /// Carries neither Required nor StringLength, so null passes validation; the default is the
        /// Warning member name.
        /// </summary>
        public virtual string FlatFileErrorHandling { get; set; } = LookupErrorHandlingType.Warning.ToString();

        public virtual Guid JobDefinitionId { get; set; }

        public virtual int Sequence { get; set; }

        /// <summary>
        /// Optional; when it is null the step has no connection of its own.
        /// </summary>
        public virtual Guid? IntegrationConnectionOverrideId { get; set; }

        public virtual IntegrationConnection IntegrationConnectionOverride { get; set; }

        public virtual bool DeleteChildren { get; set; }

        public virtual bool OnlyUpdateExistingRecords { get; set; }

        public virtual JobDefinition JobDefinition { get; set; }

        public virtual ICollection<JobDefinitionStepFieldMap> JobDefinitionStepFieldMaps { get; set; } = new HashSet<JobDefinitionStepFieldMap>();

        public virtual ICollection<JobDefinitionStepParameter> JobDefinitionStepParameters { get; set; } = new HashSet<JobDefinitionStepParameter>();

        /// <summary>
        /// NotMapped, so it is never stored; it is null on every instance until code assigns it.
        /// </summary>
        [NotMapped]
        public virtual string IntegrationQuery { get; set; }
    }
}
