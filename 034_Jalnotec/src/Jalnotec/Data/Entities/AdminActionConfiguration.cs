/*
 * Entity in the AppDict schema describing one admin action on a named form, with its label,
 * tooltip and permission type, and the per-role permissions attached to it.
 */
namespace Jalnotec.Data.Entities
{
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using Jalnotec.Core.Interfaces.Data;

    [Table("AdminActionConfiguration", Schema = "AppDict")]
    public class AdminActionConfiguration : EntityBase
    {
        /// <summary>
        /// Natural key is (FormName, Name), in that order.
        /// </summary>
        [StringLength(256)]
        [NaturalKeyField(Order = 0)]
        public virtual string FormName { get; set; }

        [StringLength(2048)]
        [NaturalKeyField(Order = 1)]
        public virtual string Name { get; set; }

        [StringLength(256)]
        public virtual string ToolTip { get; set; }

        [StringLength(256)]
        public virtual string Label { get; set; }

        [StringLength(256)]
        public virtual string PermissionType { get; set; }

        /// <summary>
        /// Starts as an empty set, so permissions can be added without a null check.
        /// </summary>
        public virtual ICollection<AdminActionPermission> ActionPermissions { get; set; } = new HashSet<AdminActionPermission>();
    }
}
