/*
 * Maps a country with its names, ISO codes, distance unit and anonymous-traffic switch. IsoCode2
 * is its only natural key field. It owns its states and websites, and optionally points to a
 * default VAT code and a region id.
 */
using Jalnotec.Core.Interfaces.Data;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Jalnotec.Data.Entities
{
    using Jalnotec.Core.Interfaces.EnumTypes;

    [Table("Country")]
    public class Country : EntityBase
    { 
        /// <summary>
        /// Has no initializer, so a new country starts inactive.
        /// </summary>
        public virtual bool IsActive { get; set; }

        [Required(AllowEmptyStrings = true)]
        [StringLength(100)]
        public virtual string Name { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(32)]
        public virtual string Abbreviation { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        [NaturalKeyField]
        public virtual string IsoCode2 { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public virtual string IsoCode3 { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public virtual string IsoNumber { get; set; } = string.Empty;

        /// <summary>
        /// Fully qualified because this property shares the enum's name. It is stored as the enum
        /// name, defaulting to Imperial (miles).
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public virtual string DistanceUnitOfMeasure { get; set; } = Jalnotec.Core.Interfaces.EnumTypes.DistanceUnitOfMeasure.Imperial.ToString();

        public virtual bool BlockAnonymousTraffic { get; set; }

        public virtual ICollection<State> States { get; set; } = new HashSet<State>();

        public virtual ICollection<Website> Websites { get; set; } = new HashSet<Website>();

        /// <summary>
        /// Optional, since DefaultVatCodeId is nullable.
        /// </summary>
        public virtual VatCode DefaultVatCode { get; set; }

        public virtual Guid? DefaultVatCodeId { get; set; }

        public virtual Guid? PiiRegionId { get; set; }
    }
}
