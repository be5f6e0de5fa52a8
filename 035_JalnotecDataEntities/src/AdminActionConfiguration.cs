/*
 * Entity in the AppDict schema for an action on an admin form, with its tooltip, label and
 * permission type, plus the per-role permission rows that point back at it. FormName and then Name
 * make up its natural key.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Jalnotec.Core.Interfaces.Data;

namespace Jalnotec.Data.Entities
{
    [Table("AdminActionConfiguration", Schema = "AppDict")]
    public class AdminActionConfiguration : EntityBase
    {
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
        /// Starts as an empty HashSet, so a new instance can add permissions without a null check,
        /// and the set ignores a second add of the same object.
        /// </summary>
        public virtual ICollection<AdminActionPermission> ActionPermissions { get; set; } = new HashSet<AdminActionPermission>();
    }
}
