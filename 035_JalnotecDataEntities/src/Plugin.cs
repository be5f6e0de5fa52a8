using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Linq.Dynamic.Core;
using System.Linq.Expressions;
using Jalnotec.Common.Extensions;
using Jalnotec.Common.Providers;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Data.Interfaces;

namespace Jalnotec.Data.Entities
{
    /// <summary>
    /// Plug-ins are archived by the IsActive flag, not by dates, so archiving and restoring are
    /// immediate and do not depend on the clock.
    /// </summary>
    [Table("Plugin")]
    public class Plugin : EntityBase, IArchivable<Plugin>, IArchivable
    {
        /// <summary>
        /// Optional plug-in description.
        /// </summary>
        [Required(AllowEmptyStrings = true), StringLength(2048)]
        public virtual string Description { get; set; } = string.Empty;

        /// <summary>
        /// Optional string of connection name.
        /// </summary>
        [NaturalKeyField(Order = 1), Required(AllowEmptyStrings = true), StringLength(150)]
        public virtual string ConnectionName { get; set; } = string.Empty;

        /// <summary>
        /// Fully qualified plug-in name.
        /// </summary>
        [Required(AllowEmptyStrings = true), StringLength(510)]
        public virtual string FullName { get; set; } = string.Empty;

        /// <summary>
        /// Fully qualified assembly containing plug-in interface.
        /// </summary>
        [Required(AllowEmptyStrings = true), StringLength(255)]
        public virtual string InterfaceName { get; set; } = string.Empty;

        /// <summary>
        /// Optional activation flag.
        /// </summary>
        public virtual bool IsActive { get; set; } = true;

        /// <summary>
        /// Plug-in name.
        /// </summary>
        [NaturalKeyField(Order = 0), Required(AllowEmptyStrings = true), StringLength(255)]
        public virtual string Name { get; set; } = string.Empty;

        /// <summary>
        /// Plug-in version string.
        /// </summary>
        [Required(AllowEmptyStrings = true), StringLength(510)]
        public virtual string Version { get; set; } = string.Empty;

        /// <summary>
        /// IntegrationConnector defaults to empty and may stay empty; IntegrationConnectionId is
        /// null unless set.
        /// </summary>
        [Required(AllowEmptyStrings = true), StringLength(255)]
        public virtual string IntegrationConnector { get; set; } = string.Empty;

        public virtual Guid? IntegrationConnectionId { get; set; }

        /// <summary>
        /// Archives a <see cref="Plugin"/>.
        /// </summary>
        public void Archive()
        {
            // Archive only clears IsActive and leaves every other field as it was.
            this.IsActive = false;
        }

        /// <summary>
        /// Determines whether the specified <see cref="Plugin"/> is archived.
        /// </summary>
        public Expression<Func<Plugin, bool>> Archived() => x => !x.IsActive;


        /// <summary>
        /// Restores an archived <see cref="Plugin"/>.
        /// </summary>
        public void Restore()
        {
            // Restore sets IsActive to true, even on a plug-in that was never archived.
            this.IsActive = true;
        }

        /// <inheritdoc />
        public IQueryable ApplyArchived(IQueryable query, bool isArchived) =>
            !isArchived ? query.Where(Archived().Not()) : query.Where(Archived());
    }
}
