/*
 * Base for address-field DTOs. It holds a field's display, validation and visibility settings. Its
 * copy constructor fills them from any IAddressFieldBase, so a subclass such as
 * BillToAddressFieldDto can be built from an entity or from another DTO.
 */
using System;
using Jalnotec.Data.Entities.Dtos.Interfaces;

namespace Jalnotec.Data.Entities.Dtos
{
    public abstract class AddressFieldBaseDto : BaseEntityDto, IAddressFieldBase
    {
        protected AddressFieldBaseDto() { }

        /// <summary>
        /// Copies every interface member, including the Id that comes from BaseEntityDto. A null
        /// argument throws on the first member read.
        /// </summary>
        protected AddressFieldBaseDto(IAddressFieldBase addressFieldBase)
        {
            Id = addressFieldBase.Id;
            DisplayName = addressFieldBase.DisplayName;
            FieldName = addressFieldBase.FieldName;
            IsMaxFieldLengthRequired = addressFieldBase.IsMaxFieldLengthRequired;
            IsRequired = addressFieldBase.IsRequired;
            IsSystemField = addressFieldBase.IsSystemField;
            IsVisible = addressFieldBase.IsVisible;
            MaxFieldLength = addressFieldBase.MaxFieldLength;
            WebsiteId = addressFieldBase.WebsiteId;
        }

        public string DisplayName { get; set; }

        public string FieldName { get; set; }

        public bool IsMaxFieldLengthRequired { get; set; }

        public bool IsRequired { get; set; }

        public bool IsSystemField { get; set; }

        public bool IsVisible { get; set; }

        /// <summary>
        /// Null means no length is given; nothing here ties it to IsMaxFieldLengthRequired.
        /// </summary>
        public int? MaxFieldLength { get; set; }

        public Guid WebsiteId { get; set; }
    }
}
