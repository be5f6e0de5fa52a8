/*
 * Entity for one application log entry: host, source, message, optional linked error id, timestamp
 * and a type string. The nested LogType class lists the type strings the code uses, and new
 * entries default to Information.
 */
namespace Jalnotec.Data.Entities
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using Jalnotec.Common.Providers;
    using Jalnotec.Core.Interfaces.Data;

    [Table("ApplicationLog")]
    public class ApplicationLog : EntityBase
    {
        /// <summary>
        /// Generated by the database as an identity, so any value set before insert is ignored.
        /// </summary>
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public virtual int Sequence { get; set; }

        [StringLength(100)]
        public virtual string Host { get; set; }

        [Required(AllowEmptyStrings = true)]
        [StringLength(255)]
        public virtual string Source { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        public virtual string Message { get; set; } = string.Empty;

        /// <summary>
        /// Optional; null when the entry has no linked error record.
        /// </summary>
        public virtual Guid? ElmahErrorId { get; set; }

        /// <summary>
        /// Defaults to the provider's current time when the object is constructed.
        /// </summary>
        public virtual DateTimeOffset LogDate { get; set; } = DateTimeProvider.Current.Now;

        [Required(AllowEmptyStrings = true)]
        [StringLength(255)]
        public virtual string Type { get; set; } = LogType.Information;

        /// <summary>
        /// The Type column is a plain string, so these constants are the recognised values but
        /// nothing restricts it to them.
        /// </summary>
        public class LogType
        {
            public const string Audit = "Audit";

            public const string Debug = "Debug";

            public const string Information = "Information";

            public const string Warning = "Warning";

            public const string Error = "Error";

            public const string Fatal = "Fatal";

            public const string Security = "Security";
        }
    }
}
