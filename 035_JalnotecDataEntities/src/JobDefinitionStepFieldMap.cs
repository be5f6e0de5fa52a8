/*
 * Entity mapping one field of a JobDefinitionStep from a source property to a target property,
 * owned through the required JobDefinitionStepId. FieldType, LookupErrorHandling and
 * EmptyValueHandling store enum member names as text and default to "Field", "Error" and "Clear".
 */
namespace Jalnotec.Data.Entities
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Integration.Enums;

    [Table("JobDefinitionStepFieldMap")]
    public class JobDefinitionStepFieldMap : EntityBase
    {
        [Required(AllowEmptyStrings = true)]
        [StringLength(255)]
        public virtual string FieldType { get; set; } = IntegrationFieldType.Field.ToString();

        [Required(AllowEmptyStrings = true)]
        [StringLength(255)]
        public virtual string FromProperty { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(255)]
        public virtual string ToProperty { get; set; } = string.Empty;

        /// <summary>
        /// The two handling columns allow only 100 characters, fewer than the 255 of the other text
        /// columns here.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        [StringLength(100)]
        public virtual string LookupErrorHandling { get; set; } = LookupErrorHandlingType.Error.ToString();

        [Required(AllowEmptyStrings = true)]
        [StringLength(100)]
        public virtual string EmptyValueHandling { get; set; } = EmptyValueHandlingType.Clear.ToString();

        public virtual Guid JobDefinitionStepId { get; set; }

        /// <summary>
        /// Overwrite and IsErpKey have no initializer, so both are false on a new map.
        /// </summary>
        public virtual bool Overwrite { get; set; }

        public virtual bool IsErpKey { get; set; }

        public virtual JobDefinitionStep JobDefinitionStep { get; set; }
    }
}
