/*
 * Describes one integration connection row in the IntegrationConnection table, with Name as its
 * natural key field. It holds a connection type name, credentials, a raw connection string, an
 * archive folder with a retention count, and a set of host, service and system fields, nearly all
 * as text that validation lets be empty but not null. No member here reads another or ties any
 * field to a particular TypeName.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Integration.Enums;

namespace Jalnotec.Data.Entities
{
    [Table("IntegrationConnection")]
    public class IntegrationConnection : EntityBase
    {
        /// <summary>
        /// Every text property here uses Required with AllowEmptyStrings, so null fails validation
        /// while an empty string passes, and new instances start with empty strings.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        [StringLength(255)]
        [NaturalKeyField]
        public virtual string Name { get; set; } = string.Empty;

        public virtual bool DebuggingEnabled { get; set; }

        /// <summary>
        /// Holds the enum name as text, so a renamed enum member no longer matches rows already
        /// saved. New rows default to FlatFile.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        [StringLength(255)]
        public virtual string TypeName { get; set; } = IntegrationConnectionType.FlatFile.ToString();

        [Required(AllowEmptyStrings = true)]
        [StringLength(255)]
        public virtual string DataSource { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(255)]
        public virtual string RunsOn { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(255)]
        public virtual string Delimiter { get; set; } = string.Empty;

        /// <summary>
        /// Url and ConnectionString allow 2048 characters, far more than the 255 of most fields
        /// here; ArchiveFolder allows 512.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        [StringLength(2048)]
        public virtual string Url { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(255)]
        public virtual string LogOn { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(255)]
        public virtual string Password { get; set; } = string.Empty;

        public virtual bool IntegratedSecurity { get; set; }

        [Required(AllowEmptyStrings = true)]
        [StringLength(2048)]
        public virtual string ConnectionString { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(512)]
        public virtual string ArchiveFolder { get; set; } = string.Empty;

        /// <summary>
        /// Starts at 30 rather than zero, so a new connection keeps a nonzero retention unless
        /// changed; it is a plain int with no range check, so zero or negative values are accepted.
        /// </summary>
        public virtual int ArchiveRetentionDays { get; set; } = 30;

        [Required(AllowEmptyStrings = true)]
        [StringLength(255)]
        public virtual string SystemNumber { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(255)]
        public virtual string Client { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(255)]
        public virtual string Language { get; set; } = string.Empty;

        /// <summary>
        /// ConnectionsLimit and ConnectionTimeout are stored as text of up to 255 characters rather
        /// than as numbers, so any conversion to a count or time span happens wherever they are
        /// read.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        [StringLength(255)]
        public virtual string ConnectionsLimit { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(255)]
        public virtual string ConnectionTimeout { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(255)]
        public virtual string AppServerHost { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(255)]
        public virtual string AppServerService { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(255)]
        public virtual string MessageServerHost { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(255)]
        public virtual string MessageServerService { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(255)]
        public virtual string GatewayHost { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(255)]
        public virtual string GatewayService { get; set; } = string.Empty;

        /// <summary>
        /// SystemId and SystemIds are separate columns; SystemIds is one string of up to 255
        /// characters, so any list it holds must fit in that text.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        [StringLength(255)]
        public virtual string SystemId { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(255)]
        public virtual string SystemIds { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(255)]
        public virtual string LogonGroup { get; set; } = string.Empty;

        /// <summary>
        /// Free text; nothing here checks it against a known time zone identifier.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        [StringLength(255)]
        public virtual string SourceServerTimeZone { get; set; } = string.Empty;
    }
}
