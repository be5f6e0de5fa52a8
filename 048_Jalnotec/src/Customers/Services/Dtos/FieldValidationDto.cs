/*
 * Carries validation state for one address field, derived from the field's settings and the list
 * of disabled fields.
 */
using System.Linq;
using Jalnotec.Data.Entities.Dtos.Interfaces;

namespace Jalnotec.Customers.Services.Dtos
{
    public class FieldValidationDto
    {
        public FieldValidationDto()
        {
        }

        /// <summary>
        /// A field is disabled when any disabled entry has the same FieldName, and a disabled field
        /// is never required, so a required field that is disabled gives IsRequired false; a null
        /// list makes Any throw.
        /// </summary>
        public FieldValidationDto(IAddressFieldBase addressField, System.Collections.Generic.IEnumerable<IAddressFieldBase> disabledAddressFields)
        {
            this.IsDisabled = disabledAddressFields.Any(field => field.FieldName == addressField.FieldName);
            this.IsRequired = addressField.IsRequired && !this.IsDisabled;
            this.MaxLength = addressField.MaxFieldLength;
        }

        public bool IsRequired { get; set; }
        public bool IsDisabled { get; set; }
        public int? MaxLength { get; set; }
    }
}
