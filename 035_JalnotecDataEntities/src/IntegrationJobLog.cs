/*
 * Stores one log entry for an integration job in the IntegrationJobLog table, with a sequence
 * number, a type name, a timestamp, a message and a module name.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using Jalnotec.Common.Providers;
using Jalnotec.Integration.Enums;

namespace Jalnotec.Data.Entities
{
    [Table("IntegrationJobLog")]
    public class IntegrationJobLog : EntityBase
    {
        public virtual Guid IntegrationJobId { get; set; }

        public virtual int Sequence { get; set; }

        /// <summary>
        /// Enum name stored as text, defaulting to Info.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        [StringLength(255)]
        public virtual string TypeName { get; set; } = IntegrationJobLogType.Info.ToString();

        /// <summary>
        /// Taken from DateTimeProvider when the object is constructed, not when it is saved, so any
        /// delay between the two shows in the stored time.
        /// </summary>
        public virtual DateTimeOffset LogDateTime { get; set; } = DateTimeProvider.Current.Now;

        [Required(AllowEmptyStrings = true)]
        public virtual string Message { get; set; } = string.Empty;

        public virtual string ModuleName { get; set; } = string.Empty;

        public virtual IntegrationJob IntegrationJob { get; set; }
    }
}
