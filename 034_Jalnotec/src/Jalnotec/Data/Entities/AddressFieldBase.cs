/*
 * Abstract, obsolete entity describing one address field configured per website: its translatable
 * display name, field name, visibility and required flags, and optional length limit. Each record
 * is identified by the pair WebsiteId and FieldName.
 */
namespace Jalnotec.Data.Entities
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Localization;
    using Jalnotec.Data.Entities.Dtos.Interfaces;

    [Obsolete("Use IAddressFieldBase instead, this class is removed in net6+")]
    public abstract class AddressFieldBase : EntityBase, IAddressFieldBase
    {
        [AllowTranslation]
        [Required]
        [StringLength(100)]
        public string DisplayName { get; set; }

        /// <summary>
        /// Second natural key part; NaturalKeys sorts by Order, so the key reads (WebsiteId,
        /// FieldName).
        /// </summary>
        [NaturalKeyField(Order = 1)]
        [Required]
        [StringLength(50)]
        public string FieldName { get; set; }

        public bool IsMaxFieldLengthRequired { get; set; }

        public bool IsRequired { get; set; }

        public bool IsSystemField { get; set; }

        public bool IsVisible { get; set; }

        /// <summary>
        /// Null means no length value is stored; IsMaxFieldLengthRequired is a separate flag.
        /// </summary>
        public int? MaxFieldLength { get; set; }

        public virtual Website Website { get; set; }

        [NaturalKeyField(Order = 0)]
        public Guid WebsiteId { get; set; }
    }
}
