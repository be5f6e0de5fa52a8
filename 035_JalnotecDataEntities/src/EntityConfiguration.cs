/*
 * Maps per-entity display and permission settings in the AppDict schema, with role permissions and
 * property settings held as child collections.
 */
namespace Jalnotec.Data.Entities
{
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    using Jalnotec.Core.Interfaces.Data;

    [Table(nameof(EntityConfiguration), Schema = "AppDict")]
    public class EntityConfiguration : EntityBase
    {
        [StringLength(2048)]
        public virtual string Description { get; set; }

        [StringLength(1024)]
        public virtual string DisplayNameFormat { get; set; }

        /// <summary>
        /// InstructionalText and the Can flags are not virtual, unlike the other properties.
        /// </summary>
        [StringLength(2048)]
        public string InstructionalText { get; set; }

        [StringLength(256)]
        public virtual string Label { get; set; }

        /// <summary>
        /// Name is the natural key but has no Required attribute, so null passes validation.
        /// </summary>
        [StringLength(256)]
        [NaturalKeyField]
        public virtual string Name { get; set; }

        /// <summary>
        /// These nullable flags keep null as a value separate from false.
        /// </summary>
        public bool? CanView { get; set; }

        public bool? CanEdit { get; set; }

        public bool? CanCreate { get; set; }

        public bool? CanDelete { get; set; }

        [StringLength(256)]
        public virtual string PluralizedLabel { get; set; }

        public virtual ICollection<EntityPermission> EntityPermissions { get; set; } = new HashSet<EntityPermission>();

        public virtual ICollection<PropertyConfiguration> PropertyConfigurations { get; set; } = new HashSet<PropertyConfiguration>();
    }
}
