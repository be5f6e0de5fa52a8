/*
 * Entity in the AppDict schema recording one role's permission for an admin action configuration.
 * It is identified by the configuration id plus the role name.
 */
namespace Jalnotec.Data.Entities
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.EnumTypes;

    [Table("AdminActionPermission", Schema = "AppDict")]
    public class AdminActionPermission : EntityBase
    {
        public virtual AdminActionConfiguration AdminActionConfiguration { get; set; }

        [NaturalKeyField(Order = 0)]
        public Guid AdminActionConfigurationId { get; set; }

        /// <summary>
        /// Stored as the enum member's name string and defaults to Allowed; empty is valid but null
        /// fails validation.
        /// </summary>
        [StringLength(256)]
        [Required(AllowEmptyStrings = true)]
        public string PermissionType { get; set; } = AdminActionPermissionType.Allowed.ToString();

        /// <summary>
        /// Defaults to empty, which still passes the Required check.
        /// </summary>
        [StringLength(256)]
        [Required(AllowEmptyStrings = true)]
        [NaturalKeyField(Order = 1)]
        public string RoleName { get; set; } = string.Empty;
    }
}
