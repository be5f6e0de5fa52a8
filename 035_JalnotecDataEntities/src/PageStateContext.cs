using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Jalnotec.Data.Entities.Dtos.Interfaces;

namespace Jalnotec.Data.Entities
{
    /// <summary>
    /// One row per page state context, keyed optionally by language and persona; the device type is
    /// never null, and a new context starts with the empty string.
    /// </summary>
    [Table("PageStateContext", Schema = "content")]
    public class PageStateContext : EntityBase
    {
        public Guid PageStateId { get; set; }

        public virtual PageState PageState { get; set; }

        public Guid? LanguageId { get; set; }

        public virtual Language Language { get; set; }

        public Guid? PersonaId { get; set; }

        public virtual Persona Persona { get; set; }

        public bool IsUnpublished { get; set; }

        public bool IsWaitingForApproval { get; set; }

        public DateTimeOffset? PublishOn { get; set; }

        public DateTimeOffset? FuturePublishOn { get; set; }

        public DateTimeOffset? RollbackOn { get; set; }

        public bool IsGeneralContext()
        {
            // A context with no language, no persona and an empty device type counts as general.
            return !this.LanguageId.HasValue && !this.PersonaId.HasValue && string.IsNullOrEmpty(this.DeviceType);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PageStateContext" /> class.
        /// </summary>
        public PageStateContext()
        {
            DeviceType = string.Empty;
        }

        /// <summary>
        /// Gets or sets the device type.
        /// </summary>
        /// <value>The device type.</value>
        public string DeviceType { get; set; }
    }
}
