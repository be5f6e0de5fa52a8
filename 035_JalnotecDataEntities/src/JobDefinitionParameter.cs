/*
 * Entity for one named, prompted parameter of a JobDefinition, tied to its parent by the required
 * JobDefinitionId and ordered by Sequence. ValueType holds an enum member name as text and
 * defaults to "String", while DefaultValue keeps the value as text of up to 512 characters. The
 * nested Names and BooleanValues classes supply the constant parameter names and the yes/no text
 * values that callers compare against.
 */
namespace Jalnotec.Data.Entities
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Integration.Enums;

    [Table("JobDefinitionParameter")]
    public class JobDefinitionParameter : EntityBase
    {
        [Required(AllowEmptyStrings = true)]
        [StringLength(255)]
        public virtual string ValueType { get; set; } = IntegrationParameterValueType.String.ToString();

        [Required(AllowEmptyStrings = true)]
        [StringLength(512)]
        public virtual string DefaultValue { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(1024)]
        public virtual string Prompt { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(255)]
        public virtual string Name { get; set; } = string.Empty;

        /// <summary>
        /// Non-nullable, so every parameter belongs to exactly one job definition.
        /// </summary>
        public virtual Guid JobDefinitionId { get; set; }

        public virtual int Sequence { get; set; }

        public virtual JobDefinition JobDefinition { get; set; }

        /// <summary>
        /// Names of the parameters that the importers read.
        /// </summary>
        public static class Names
        {
            public const string IgnoreBlankFields = "IgnoreBlankFields";
            public const string LocalTimeOffset = "LocalTimeOffset";
            public const string OverwriteNewerRecords = "OverwriteNewerRecords";
            public const string UpdateExistingRecords = "UpdateExistingRecords";
        }

        /// <summary>
        /// The text values a yes/no parameter holds; compared ignoring case.
        /// </summary>
        public static class BooleanValues
        {
            /// <summary>
            /// Because the comparison ignores case, a stored "TRUE" or "True" also matches this
            /// value.
            /// </summary>
            public const string True = "true";
            public const string False = "false";
        }
    }
}
