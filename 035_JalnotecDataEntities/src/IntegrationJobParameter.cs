/*
 * Holds one parameter value for an integration job, linked to the job and optionally to a job
 * definition step parameter, a job definition parameter, or both; the class requires neither link.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Jalnotec.Data.Entities
{
    [Table("IntegrationJobParameter")]
    public class IntegrationJobParameter : EntityBase
    {
        public virtual Guid IntegrationJobId { get; set; }

        public virtual Guid? JobDefinitionStepParameterId { get; set; }

        public virtual Guid? JobDefinitionParameterId { get; set; }

        /// <summary>
        /// DisplayFormat keeps an empty bound value as an empty string instead of null, which
        /// Required with AllowEmptyStrings then accepts.
        /// </summary>
        [DisplayFormat(ConvertEmptyStringToNull = false)]
        [Required(AllowEmptyStrings = true)]
        [StringLength(1024)]
        public virtual string Value { get; set; } = string.Empty;

        public virtual IntegrationJob IntegrationJob { get; set; }

        public virtual JobDefinitionStepParameter JobDefinitionStepParameter { get; set; }

        public virtual JobDefinitionParameter JobDefinitionParameter { get; set; }
    }
}
