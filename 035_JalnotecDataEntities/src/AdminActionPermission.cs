/*
 * Entity in the AppDict schema for one role's permission on an AdminActionConfiguration, keyed by
 * the configuration id and then the role name.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Jalnotec.Core.Interfaces.Data;

namespace Jalnotec.Data.Entities
{
    [Table("AdminActionPermission", Schema = "AppDict")]
    public class AdminActionPermission : EntityBase
    {
        public virtual AdminActionConfiguration AdminActionConfiguration { get; set; }

        [NaturalKeyField(Order = 0)]
        public Guid AdminActionConfigurationId { get; set; }

        [StringLength(256)]
        [Required(AllowEmptyStrings = true)]
        public string PermissionType { get; set; } = AdminActionPermissionType.Allowed.ToString();

        /// <summary>
        /// Defaults to empty, which passes Required because AllowEmptyStrings is set.
        /// </summary>
        [StringLength(256)]
        [Required(AllowEmptyStrings = true)]
        [NaturalKeyField(Order = 1)]
        public string RoleName { get; set; } = string.Empty;
    }
}
