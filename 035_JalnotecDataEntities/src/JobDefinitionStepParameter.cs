/*
 * Entity for one named, prompted parameter of a JobDefinitionStep, owned through the required
 * JobDefinitionStepId and ordered by Sequence.
 */
namespace Jalnotec.Data.Entities
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Integration.Enums;

    [Table("JobDefinitionStepParameter")]
    public class JobDefinitionStepParameter : EntityBase
    {
        [Required(AllowEmptyStrings = true)]
        [StringLength(255)]
        public virtual string ValueType { get; set; } = IntegrationParameterValueType.String.ToString();

        /// <summary>
        /// DefaultValue allows 1024 characters, twice the 512 allowed for a job-level parameter's
        /// default.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        [StringLength(1024)]
        public virtual string DefaultValue { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(1024)]
        public virtual string Prompt { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(255)]
        public virtual string Name { get; set; } = string.Empty;

        public virtual Guid JobDefinitionStepId { get; set; }

        public virtual int Sequence { get; set; }

        public virtual JobDefinitionStep JobDefinitionStep { get; set; }

        /// <summary>
        /// NotMapped, so it is never written to the table; it starts null and holds only what code
        /// assigns in memory.
        /// </summary>
        [NotMapped]
        public virtual string Value { get; set; }
    }
}
