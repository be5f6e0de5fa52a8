/*
 * Maps one role's view, edit, create and delete flags for an EntityConfiguration, with a natural
 * key on the configuration Id and then the role name.
 */
namespace Jalnotec.Data.Entities
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    using Jalnotec.Core.Interfaces.Data;

    [Table(nameof(EntityPermission), Schema = "AppDict")]
    public class EntityPermission : EntityBase
    {
        public virtual EntityConfiguration EntityConfiguration { get; set; }

        [NaturalKeyField(Order = 0)]
        public Guid EntityConfigurationId { get; set; }

        /// <summary>
        /// Required with AllowEmptyStrings lets an empty RoleName through but not null; the flags
        /// below may be null.
        /// </summary>
        [StringLength(256)]
        [Required(AllowEmptyStrings = true)]
        [NaturalKeyField(Order = 1)]
        public string RoleName { get; set; } = string.Empty;

        public bool? CanView { get; set; }

        public bool? CanEdit { get; set; }

        public bool? CanCreate { get; set; }

        public bool? CanDelete { get; set; }
    }
}
