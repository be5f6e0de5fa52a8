/*
 * Abstract entity for one configurable address field on a website: its translatable display name,
 * field name, the flags for required, system, visible and max-length-required, and an optional
 * maximum length. Rows are identified by WebsiteId and then FieldName, as the NaturalKeyField
 * orders 0 and 1 show.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Data.Entities.Dtos.Interfaces;

namespace Jalnotec.Data.Entities
{
    [Obsolete("Use IAddressFieldBase instead, this class is removed in net6+")]
    public abstract class AddressFieldBase : EntityBase, IEntityDto, IAddressFieldBase
    {
        [Core.Interfaces.Localization.AllowTranslation]
        [Required]
        [StringLength(100)]
        public string DisplayName { get; set; }

        [NaturalKeyField(Order = 1)]
        [Required]
        [StringLength(50)]
        public string FieldName { get; set; }
        
        public bool IsMaxFieldLengthRequired { get; set; }
        
        public bool IsRequired { get; set; }
        
        public bool IsSystemField { get; set; }
        
        public bool IsVisible { get; set; }
        
        public int? MaxFieldLength { get; set; }
        
        public virtual Website Website { get; set; }
        
        [NaturalKeyField(Order = 0)]
        public Guid WebsiteId { get; set; }
    }
}
