using Jalnotec.Core.Interfaces.Data;

namespace Jalnotec.Data.Entities
{
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    /// <summary>
    /// A product configurator definition, one per product name and revision, with its pages.
    /// </summary>
    [Table("Configuration")]
    public class Configuration : EntityBase
    {
        [Required(AllowEmptyStrings = true)]
        [StringLength(255)]
        [NaturalKeyField(Order = 0)]
        public virtual string Name { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        [NaturalKeyField(Order = 1)]
        public virtual string Revision { get; set; } = string.Empty;

        /// <summary>
        /// When set, a refresh from the ERP overwrites the configuration and its pages.
        /// </summary>
        public virtual bool OverrideOnRefresh { get; set; }

        public virtual ICollection<ConfigurationPage> ConfigurationPages { get; set; } = new HashSet<ConfigurationPage>();

        public virtual ICollection<Product> Products { get; set; } = new HashSet<Product>();

        /// <summary>
        /// String constants, not an enum, so the values compare as plain strings.
        /// </summary>
        public class ConfigurationType
        {
            public const string None = "None";
            public const string Standard = "Standard";
            public const string Fixed = "Fixed";
            public const string Advanced = "Advanced";
        }
    }
}
