/*
 * Maps a dealer with its location, contact details and links to a country, a content manager, and
 * many categories, products and websites. Each optional link is a nullable Guid paired with a
 * navigation property. Every text field starts as an empty string, so the non-null Required checks
 * pass on a freshly built object.
 */
namespace Jalnotec.Data.Entities
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    using Jalnotec.Core.Interfaces.Data;

    [Table("Dealer")]
    public class Dealer : EntityBase
    {
        public virtual Guid? CountryId { get; set; }

        public virtual Country Country { get; set; }
        
        /// <summary>
        /// Marked Obsolete, so any code that reads or writes this or Website gets a compiler
        /// warning; the Websites collection below holds the many-sided link.
        /// </summary>
        [Obsolete]
        public virtual Guid? WebsiteId { get; set; }
        
        [Obsolete]
        public virtual Website Website { get; set; }

        /// <summary>
        /// Decimal coordinates default to 0 when not set, and 0 is a real position rather than an
        /// absent one.
        /// </summary>
        public virtual decimal Latitude { get; set; }

        public virtual decimal Longitude { get; set; }

        public virtual Guid? ContentManagerId { get; set; }

        public virtual ContentManager ContentManager { get; set; }

        /// <summary>
        /// Name is the only field tagged NaturalKeyField here; Required with AllowEmptyStrings
        /// rejects null but lets an empty string through.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        [StringLength(100)]
        [NaturalKeyField]
        public virtual string Name { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(100)]
        public virtual string Address1 { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(100)]
        public virtual string Address2 { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(100)]
        public virtual string City { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public virtual string State { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public virtual string PostalCode { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public virtual string Phone { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public virtual string Fax { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(100)]
        public virtual string Manager { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(1024)]
        public virtual string WebsiteUrl { get; set; } = string.Empty;

        /// <summary>
        /// The collections start as empty HashSets, so code can add to them without a null check.
        /// </summary>
        public virtual ICollection<Category> Categories { get; set; } = new HashSet<Category>();

        public virtual ICollection<Product> Products { get; set; } = new HashSet<Product>();

        public virtual ICollection<Website> Websites { get; set; } = new HashSet<Website>();
    }
}
