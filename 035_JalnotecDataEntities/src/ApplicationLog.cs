/*
 * Entity for one application log row: source, message, type, host, timestamp and a sequence number
 * assigned by the database, with LogType holding the type strings used here. The static Debug
 * method does not build a row; it passes the line to LogHelper.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Jalnotec.Common.Logging;
using Jalnotec.Common.Providers;
using Jalnotec.Core.Interfaces.Data;

namespace Jalnotec.Data.Entities
{
    [Table("ApplicationLog")]
    public class ApplicationLog : EntityBase
    {
        /// <summary>
        /// The database fills this identity column on insert, so its value is known only after
        /// saving.
        /// </summary>
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public virtual int Sequence { get; set; }
        
        [StringLength(100)]
        public virtual string Host { get; set; }
        
        public virtual Guid? ElmahErrorId { get; set; }

        [Required(AllowEmptyStrings = true)]
        [StringLength(255)]
        public virtual string Source { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        public virtual string Message { get; set; } = string.Empty;

        /// <summary>
        /// Set from DateTimeProvider when the object is built.
        /// </summary>
        public virtual DateTimeOffset LogDate { get; set; } = DateTimeProvider.Current.Now;

        /// <summary>
        /// Stored as text and defaults to Information; the LogType constants supply the strings.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        [StringLength(255)]
        public virtual string Type { get; set; } = ApplicationLog.LogType.Information;

        /// <summary>
        /// A debug line of the application's log under its source (045's trace handler calls it): the
        /// site's log writes it when its level takes debug lines.
        /// </summary>
        public static void Debug(string source, string message)
        {
            // LogHelper receives the message first and the source second, the reverse of this
            // method's parameter order.
            LogHelper.ForType(typeof(ApplicationLog)).Debug(message, source);
        }

        /// <summary>
        /// String constants rather than an enum, so Type holds these exact words.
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
